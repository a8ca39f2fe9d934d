/*
 * Removes values from every data set of a unit data source when a chosen quantity satisfies a
 * comparison. That quantity is the value's depth, X or Y, or, in the remaining mode, a value
 * looked up at the value's depth in a related curve, point or range table of the same well. In
 * lookup mode, Execute groups values by well and has ExecuteByCurve, ExecuteByPoint or
 * ExecuteByRange fill a numeric or a string map keyed by DataValue. It then tests each value with
 * the IsRemove overload matching the map that holds it. GetObjectData and the serialization
 * constructor store the settings under matching keys, and Copy clones them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TeldaRex.Proxy;
using BELNEZA.DataInterface.DataModel;
using BELNEZA.DataInterface;
using System.Data;
using TeldaRex.Class;
using TeldaRex.Method.Interface;

namespace TeldaRex.Method.Adapter
{
    #region 维图过滤器适配器

    [Serializable]
    public class AdpFilterValue : IAdpFilter
    {
        /// <summary>
        /// The mode is set before the null check so it applies even without an index. A non-null
        /// index is passed to Copy on the field's existing instance, so the field keeps its own
        /// object and never holds the caller's reference.
        /// </summary>
        public AdpFilterValue(BELNEZACurveIndex zAxisIndex, AssZIdxMode zIdxDSMode)
        {
            this.ZIdxDSMode = zIdxDSMode;
            if (zAxisIndex == null) return;
            this.ZAxisIndex.Copy(zAxisIndex);
        }
        // 匹配值所代表的深度范围
        public double MatchRange = 10.0;

        /// <summary>
        /// Numeric value recorded when a point or range lookup yields nothing; it is still put in
        /// the map and tested by IsRemove like any other number.
        /// </summary>
        private double m_unVaildValue = BELNEZA.DataInterface.UnValidDatMng.getInstance().DefUnValidData;
        
#region // 序列化方法
        /// <summary>
        /// Keys are prefixed with the runtime type name, so a subclass reads and writes under its
        /// own prefix; names and formats must match GetObjectData exactly. Enums are stored by
        /// name, and an unrecognised name makes TryParse set the field to the enum's zero value.
        /// ZAxisIndex is replaced after the field initialisers have run.
        /// </summary>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        protected AdpFilterValue(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            string key = this.GetType().ToString() + ".";
            // 取出实数数据
            this.MatchRange = info.GetDouble(key + "MatchRange");
            this.FstValParam = info.GetDouble(key + "FstValParam");
            this.SecValParam = info.GetDouble(key + "SecValParam");
            this.StrMatchKey = info.GetString(key + "StrMatchKey");
            // 获取坐标轴表达方式
            string sRetMode = info.GetString(key + "ZIdxDSMode");
            Enum.TryParse(sRetMode, out this.ZIdxDSMode);
            // 表达式计算
            sRetMode = info.GetString(key + "ExpressionMode");
            Enum.TryParse(sRetMode, out this.ExpressionMode);
            // 取出过滤索引
            this.ZAxisIndex = (BELNEZACurveIndex)BELNEZAChart.Serialize.SerializeUtility.StringToClass(info.GetString(key + "ZAxisIndex"));
        }

        /// <summary>
        /// Writes the same keys the serialization constructor reads. ZAxisIndex is stored as a
        /// string by SerializeUtility and restored with StringToClass.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            string key = this.GetType().ToString() + ".";
            // 保存XML串
            info.AddValue(key + "MatchRange", this.MatchRange);
            info.AddValue(key + "FstValParam", this.FstValParam);
            info.AddValue(key + "SecValParam", this.SecValParam);
            info.AddValue(key + "StrMatchKey", this.StrMatchKey);
            info.AddValue(key + "ZIdxDSMode", this.ZIdxDSMode.ToString());
            info.AddValue(key + "ExpressionMode", this.ExpressionMode.ToString());
            info.AddValue(key + "ZAxisIndex", BELNEZAChart.Serialize.SerializeUtility.ClassToString(this.ZAxisIndex));
        }
#endregion

        #region IAdapter 接口成员
        /// <summary>
        /// 数据过滤实现函数，根据过滤器信息过滤数据
        /// </summary>
        /// <param name="proxy">IChartPorxy回调接口</param>
        /// <param name="dataSource">数据源信息</param>
        /// <returns>bool 方法是否执行</returns>
        public bool Execute(TeldaRex.Proxy.IChartProxy proxy, UnitDataSource dataSouce)
        {
            // Returns false and changes nothing when the source has no layers. The three axis
            // modes always return true after filtering. Lookup mode returns false before removing
            // anything if any well's table is of no known kind.
            if (dataSouce.LayerList == null || dataSouce.LayerList.Count < 1) return false;
            // Holds the values marked for removal in the current set. They are removed after the
            // scan, because a List cannot be changed while it is being enumerated.
            List<DataValue> vaildDatVal=new List<DataValue>();
            Dictionary<string, List<DataValue>> assSrcTableDatVal;
            // 根据表达式进行删除
            if (this.ZIdxDSMode == AssZIdxMode.Depth)
            {
                // Depth mode tests each value's own depth. For example, with GTR and FstValParam
                // 1500, a value at 1500.5 is removed and one at 1500 is kept.
                foreach (BasDatSet basDat in dataSouce.DataSource)
                {
                    vaildDatVal.Clear();
                    foreach (DataValue datValue in basDat.Values)
                    {
                        if (this.IsRemove(datValue.Depth))
                        {
                            vaildDatVal.Add(datValue);
                        }
                    }
                    foreach (DataValue datVal in vaildDatVal)
                        basDat.Values.Remove(datVal);
                }
                return true;
            }
            else if (ZIdxDSMode == AssZIdxMode.XAxis)
            {
                // The X and Y modes repeat the same remove-after-scan step on XValue and YValue.
                foreach (BasDatSet basDat in dataSouce.DataSource)
                {
                    vaildDatVal.Clear();
                    foreach (DataValue datValue in basDat.Values)
                    {
                        if (this.IsRemove(datValue.XValue))
                        {
                            vaildDatVal.Add(datValue);
                        }
                    }
                    foreach (DataValue datVal in vaildDatVal)
                        basDat.Values.Remove(datVal);
                }
                return true;
            }
            else if (ZIdxDSMode == AssZIdxMode.YAxis)
            {
                foreach (BasDatSet basDat in dataSouce.DataSource)
                {
                    vaildDatVal.Clear();
                    foreach (DataValue datValue in basDat.Values)
                    {
                        if (this.IsRemove(datValue.YValue))
                        {
                            vaildDatVal.Add(datValue);
                        }
                    }
                    foreach (DataValue datVal in vaildDatVal)
                        basDat.Values.Remove(datVal);
                }
                return true;
            }
            else
            {
                // 获取关联图层数据
                assSrcTableDatVal = new Dictionary<string,List<DataValue>>();
                // Lookup mode groups values by their source layer's well code. Values without a
                // layer are skipped, get no entry in either map, and are never removed.
                foreach (BasDatSet basDat in dataSouce.DataSource)
                {
                    foreach (DataValue datValue in basDat.Values)
                    {
                        if (datValue.SourceLayer == null) continue;
                        if (!assSrcTableDatVal.ContainsKey(datValue.SourceLayer.WellCode))
                            assSrcTableDatVal.Add(datValue.SourceLayer.WellCode, new List<DataValue>());
                        assSrcTableDatVal[datValue.SourceLayer.WellCode].Add(datValue);
                    }
                }
                // 获取关联数据
                Dictionary<DataValue, double> zAttachValDic = new Dictionary<DataValue, double>();
                Dictionary<DataValue, string> zAttachStrMap = new Dictionary<DataValue, string>();
                foreach(KeyValuePair<string, List<DataValue>> kvp in assSrcTableDatVal)
                {
                    // 修改关联索引表名信息
                    this.ZAxisIndex.WellName = kvp.Key;
                    // ZAxisIndex.WellName is overwritten for each well before the lookup helpers
                    // read it, so afterwards the shared index keeps the last well's name. The
                    // table kind is checked as curve, then point, then range.
                    if (proxy.CheckTableIsCurve(kvp.Key, this.ZAxisIndex.TableName))
                        ExecuteByCurve(proxy, kvp.Value, this.ZAxisIndex, zAttachValDic);
                    else if (proxy.CheckTableIsPoint(kvp.Key, this.ZAxisIndex.TableName))
                        ExecuteByPoint(proxy, kvp.Value, this.ZAxisIndex, zAttachValDic, zAttachStrMap);
                    else if (proxy.CheckTableIsRange(kvp.Key, this.ZAxisIndex.TableName))
                        ExecuteByRange(proxy, kvp.Value, this.ZAxisIndex, zAttachValDic, zAttachStrMap);
                    else
                        return false;
                }
                double value = 0.0;
                // 根据关联数据删除指定数据
                foreach(BasDatSet basDat in dataSouce.DataSource)
                {
                    vaildDatVal.Clear();
                    foreach (DataValue datValue in basDat.Values)
                    {
                        // A value in the numeric map is tested with the numeric IsRemove, and one
                        // in the string map with the string IsRemove. A value in neither map,
                        // because a helper returned early, stays.
                        if (zAttachValDic.ContainsKey(datValue))
                        {
                            value = zAttachValDic[datValue];
                            if (IsRemove(value))
                                vaildDatVal.Add(datValue);
                        }
                        else if (zAttachStrMap.ContainsKey(datValue))
                        {
                            string sval = zAttachStrMap[datValue];
                            if (IsRemove(sval))
                                vaildDatVal.Add(datValue);
                        }
                    }
                    foreach (DataValue datVal in vaildDatVal)
                        basDat.Values.Remove(datVal);
                }
                return true;
            }
        }

        public AdapterType GetAdapterType()
        {
            return AdapterType.Filter;
        }

        /// <summary>
        /// Copies every parameter field; the index goes through the constructor, so the clone holds
        /// its own index object.
        /// </summary>
        public virtual IAdapter Copy()
        {
            AdpFilterValue tmp = new AdpFilterValue(ZAxisIndex, ZIdxDSMode);
            tmp.MatchRange = MatchRange;
            tmp.ExpressionMode = ExpressionMode;
            tmp.FstValParam = FstValParam;
            tmp.SecValParam = SecValParam;
            tmp.StrMatchKey = StrMatchKey;
            return tmp;
        }

        /// <summary>
        /// Builds a readable condition string. For example, GER_LEQ with 10 and 20 on the X axis
        /// gives "10&lt;X≤20". Lower bounds show FstValParam, upper bounds show SecValParam, and
        /// EQU, NEQ and LIKE show StrMatchKey. Unknown axis or expression modes give an empty
        /// string.
        /// </summary>
        public override string ToString()
        {
            string sAxis = "";
            switch (ZIdxDSMode)
            {
                case AssZIdxMode.Depth:
                    sAxis = "深度";
                    break;
                case AssZIdxMode.XAxis:
                    sAxis = "X";
                    break;
                case AssZIdxMode.YAxis:
                    sAxis = "Y";
                    break;
                case AssZIdxMode.Other:
                    sAxis = "Z";
                    break;
                default:
                    return "";
            }
            switch (ExpressionMode)
            {
                case ExpressionType.GTR:
                    return this.FstValParam + "<" + sAxis;
                case ExpressionType.GEQ:
                    return this.FstValParam + "≤" + sAxis;
                case ExpressionType.LSS:
                    return sAxis + "<" + SecValParam;
                case ExpressionType.LEQ:
                    return sAxis + "≤" + SecValParam;
                case ExpressionType.EQU:
                    return sAxis + "=" + StrMatchKey;
                case ExpressionType.NEQ:
                    return sAxis + "<>" + StrMatchKey;
                case ExpressionType.GER_LSS:
                    return FstValParam + "<" + sAxis + "<" + SecValParam;
                case ExpressionType.GER_LEQ:
                    return FstValParam + "<" + sAxis + "≤" + SecValParam;
                case ExpressionType.GEQ_LSS:
                    return FstValParam + "≤" + sAxis + "<" + SecValParam;
                case ExpressionType.GEQ_LEQ:
                    return FstValParam + "≤" + sAxis + "≤" + SecValParam;
                case ExpressionType.LIKE:
                    return sAxis + "包含" + StrMatchKey + "关键字";
                default:
                    return "";
            }
        }

        #endregion

        #region // 参数信息
        /// <summary>
        /// ZAxisIndex names the related table and column and is read only in lookup mode.
        /// FstValParam serves as the lower bound and SecValParam as the upper bound in the numeric
        /// tests.
        /// </summary>
        public BELNEZACurveIndex ZAxisIndex = new BELNEZACurveIndex();
        public AssZIdxMode ZIdxDSMode = AssZIdxMode.Depth;
        public ExpressionType ExpressionMode = ExpressionType.GTR;
        public double FstValParam = 0.0;
        public double SecValParam = 0.0;
        public string StrMatchKey = "0";
        #endregion

        /// <summary>
        /// 删除数值判断
        /// </summary>
        /// <param name="repValue"></param>
        /// <returns>存在返回真否则返回假</returns>
        protected bool IsRemove(double repValue)
        {
            // Returns true when the number should be removed. Lower-bound modes compare with
            // FstValParam, while upper-bound modes and numeric EQU/NEQ compare with SecValParam.
            // LIKE and unknown modes never remove numbers. Example: GEQ_LSS with 10 and 20 removes
            // 10 and 19.9 but keeps 20.
            switch (ExpressionMode)
            {
                case ExpressionType.GTR:
                    return FstValParam < repValue;
                case ExpressionType.GEQ:
                    return FstValParam <= repValue;
                case ExpressionType.LSS:
                    return repValue < SecValParam;
                case ExpressionType.LEQ:
                    return repValue <= SecValParam;
                case ExpressionType.EQU:
                    return repValue == SecValParam;
                case ExpressionType.NEQ:
                    return !(repValue == SecValParam);
                case ExpressionType.GER_LSS:
                    return FstValParam < repValue && repValue < SecValParam;
                case ExpressionType.GEQ_LSS:
                    return FstValParam <= repValue && repValue < SecValParam;
                case ExpressionType.GER_LEQ:
                    return FstValParam < repValue && repValue <= SecValParam;
                case ExpressionType.GEQ_LEQ:
                    return FstValParam <= repValue && repValue <= SecValParam;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Only EQU, NEQ and LIKE apply to strings, as ordinal, case-sensitive comparisons against
        /// StrMatchKey. Every range mode returns false, so string values are kept. repValue must be
        /// non-null.
        /// </summary>
        protected bool IsRemove(string repValue)
        {
            switch(ExpressionMode)
            {
                case ExpressionType.EQU:
                    return repValue.Equals(StrMatchKey);
                case ExpressionType.NEQ:
                    return !repValue.Equals(StrMatchKey);
                case ExpressionType.LIKE:
                    return repValue.Contains(StrMatchKey);
            }
            return false;
        }

        /// <summary>
        /// Finds the curve by name and version in the well's curve list and stores the curve's
        /// value at each data depth. Returns false without adding anything if the list or curve is
        /// missing. Dictionary.Add throws on a repeated key, so each DataValue must appear in only
        /// one well group.
        /// </summary>
        private bool ExecuteByCurve(IChartProxy proxy, List<DataValue> assSrcWellDat, BELNEZACurveIndex zAxisIndex, Dictionary<DataValue, double> zAttachVal)
        {
            // 获取曲线列表
            ICurveList curveList=proxy.GetCurveList(zAxisIndex.WellName, zAxisIndex.TableName);
            if (curveList == null) return false;
            // 获取曲线对象
            ICurve curve=curveList.getCurve(zAxisIndex.Name, zAxisIndex.Version);
            if (curve == null) return false;
            double value=0.0;
            foreach (DataValue datVal in assSrcWellDat)
            {
                value = curve.getValueByDepth(datVal.Depth);
                zAttachVal.Add(datVal, value);
            }
            return true;
        }

        /// <summary>
        /// The column's .NET type decides the target map: value-type columns go to the numeric map,
        /// all others to the string map. tmpVal is reset to the invalid value before each call, so
        /// one value's result never carries over to the next. MatchRange is passed as the second
        /// depth argument, the span its field comment says a match represents.
        /// </summary>
        private bool ExecuteByPoint(IChartProxy proxy, List<DataValue> assSrcWellDat, BELNEZAColumnIndex zAxisIndex, Dictionary<DataValue, double> zAttachVal, Dictionary<DataValue, string> zAttachStrMap)
        {
            // 获取曲线列表
            IPointList curveList = proxy.GetPointList(zAxisIndex.WellName, zAxisIndex.TableName);
            if (curveList == null) return false;
            // 获取数据类型
            DataTable dataTable = curveList.getTable();
            if (dataTable == null) return false;
            if (!dataTable.Columns.Contains(zAxisIndex.Name)) return false;
            if (dataTable.Columns[zAxisIndex.Name].DataType.IsValueType)
            {
                double tmpVal = m_unVaildValue;
                foreach (DataValue datVal in assSrcWellDat)
                {
                    tmpVal = m_unVaildValue;
                    curveList.tryGetValueByDepth(datVal.Depth, MatchRange, zAxisIndex.Name, ref tmpVal);
                    zAttachVal.Add(datVal, tmpVal);
                }
            }
            else
            {
                string sVal = "";
                foreach (DataValue datVal in assSrcWellDat)
                {
                    sVal = "";
                    curveList.tryGetStringByDepth(datVal.Depth, MatchRange, zAxisIndex.Name, out sVal);
                    zAttachStrMap.Add(datVal, sVal);
                }
            }
            return true;
        }

        /// <summary>
        /// Works the same way as ExecuteByPoint but reads through the well's range list, again with
        /// MatchRange as the second depth argument.
        /// </summary>
        private bool ExecuteByRange(IChartProxy proxy, List<DataValue> assSrcWellDat, BELNEZAColumnIndex zAxisIndex, Dictionary<DataValue, double> zAttachVal, Dictionary<DataValue, string> zAttachStrMap)
        {
            // 获取曲线列表
            IRangeList rangeList = proxy.GetRangeList(zAxisIndex.WellName, zAxisIndex.TableName);
            if (rangeList == null) return false;
            // 获取数据类型
            DataTable dataTable = rangeList.getTable();
            if (dataTable == null) return false;
            if (!dataTable.Columns.Contains(zAxisIndex.Name)) return false;
            if (dataTable.Columns[zAxisIndex.Name].DataType.IsValueType)
            {
                double tmpVal = m_unVaildValue;
                foreach (DataValue datVal in assSrcWellDat)
                {
                    tmpVal = m_unVaildValue;
                    rangeList.tryGetValueByDepth(datVal.Depth, MatchRange, zAxisIndex.Name, ref tmpVal);
                    zAttachVal.Add(datVal, tmpVal);
                }
            }
            else
            {
                string sVal = "";
                foreach (DataValue datVal in assSrcWellDat)
                {
                    sVal = "";
                    rangeList.tryGetStringByDepth(datVal.Depth, MatchRange, zAxisIndex.Name, out sVal);
                    zAttachStrMap.Add(datVal, sVal);
                }
            }
            return true;
        }
    }

    #endregion
}
