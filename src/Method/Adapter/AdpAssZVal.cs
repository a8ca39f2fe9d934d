/*
 * Fills the ZValue of points already in the data source instead of creating points. In Depth,
 * XAxis or YAxis mode, ZValue is copied from the point's own depth, X or Y value. Otherwise points
 * are grouped by the well of their source layer, and ZValue is read from the table named in
 * ZAxisIndex, which the proxy classifies as a curve, point or range table. Point and range lookups
 * use MatchRange and start from the default invalid value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DotNetBaseUI;
using BELNEZA.DataInterface.DataModel;
using BELNEZA.Algorithm;
using TeldaRex.Proxy;
using TeldaRex.Class;


namespace TeldaRex.Method.Adapter
{
    public class AdpAssZVal : Interface.IAdpAssembler
    {
        /// <summary>
        /// Depth search range passed to the point and range lookups. It is not a constructor
        /// argument, so Copy carries it over explicitly.
        /// </summary>
        public double MatchRange = 10;
        public BELNEZACurveIndex ZAxisIndex = new BELNEZACurveIndex();
        public AssZIdxMode ZIdxDSMode = AssZIdxMode.Depth;
        /// <summary>
        /// Taken from UnValidDatMng when the adapter is created, and written into ZValue before
        /// each point or range lookup as the starting value.
        /// </summary>
        private double m_unVaildValue = BELNEZA.DataInterface.UnValidDatMng.getInstance().DefUnValidData;

        /// <summary>
        /// The adapter keeps its own index object and fills it from the argument through Copy. A
        /// null argument leaves the default empty index.
        /// </summary>
        public AdpAssZVal(BELNEZACurveIndex zAxisIndex, AssZIdxMode zIdxDSMode)
        {
            this.ZIdxDSMode = zIdxDSMode;
            if (zAxisIndex == null) return;
            this.ZAxisIndex.Copy(zAxisIndex);
        }
        #region IAssembler 成员

        public bool Execute(Proxy.IChartProxy proxy, UnitDataSource dataSouce)
        {
            if (dataSouce.LayerList == null || dataSouce.LayerList.Count < 1) return false;

            if (ZIdxDSMode == AssZIdxMode.Depth)
            {
                foreach (var item in dataSouce.DataSource)
                {
                    foreach (DataValue val in item.Values) val.ZValue = val.Depth;
                }
                return true;
            }
            else if (ZIdxDSMode == AssZIdxMode.XAxis)
            {
                foreach (var item in dataSouce.DataSource)
                {
                    foreach (DataValue val in item.Values) val.ZValue = val.XValue;
                }
                return true;
            }
            else if (ZIdxDSMode == AssZIdxMode.YAxis)
            {
                foreach (var item in dataSouce.DataSource)
                {
                    foreach (DataValue val in item.Values) val.ZValue = val.YValue;
                }
                return true;
            }
            //按井名对结果数据进行分类
            Dictionary<string, List<DataValue>> sourceDat = new Dictionary<string, List<DataValue>>();
            foreach (var sItem in dataSouce.DataSource)
            {
                foreach (var dItem in sItem.Values)
                {
                    // Points without a source layer have no well, so they are left out of the
                    // table lookups and keep their current ZValue.
                    if (dItem.SourceLayer == null) continue;
                    if (!sourceDat.ContainsKey(dItem.SourceLayer.WellCode))
                        sourceDat.Add(dItem.SourceLayer.WellCode, new List<DataValue>());
                    sourceDat[dItem.SourceLayer.WellCode].Add(dItem);
                }
            }
            //按照井名进行分组后进行计算
            foreach (var tmpItem in sourceDat)
            {
                ZAxisIndex.WellName = tmpItem.Key;
                // The table type is checked per well. If the table is none of the three kinds for
                // some well, Execute returns false at once, and wells handled before it keep their
                // new ZValue. The helpers' return values are not checked, so a missing list or
                // curve leaves that well's points unchanged.
                if (proxy.CheckTableIsCurve(tmpItem.Key, this.ZAxisIndex.TableName))//曲线
                    ExecuteByCurve(proxy,tmpItem.Value, this.ZAxisIndex);
                else if (proxy.CheckTableIsPoint(tmpItem.Key, this.ZAxisIndex.TableName))//关键点
                    ExecuteByPoint(proxy,tmpItem.Value, this.ZAxisIndex);
                else if (proxy.CheckTableIsRange(tmpItem.Key, this.ZAxisIndex.TableName))//小层
                    ExecuteByRange(proxy, tmpItem.Value, this.ZAxisIndex);
                else return false;
            }
            return true; 
        }
        public Interface.AdapterType GetAdapterType()
        {
            return Interface.AdapterType.Assembler;
        }
        public virtual Interface.IAdapter Copy()
        {
            AdpAssZVal adapter = new AdpAssZVal(this.ZAxisIndex, this.ZIdxDSMode);
            adapter.MatchRange = this.MatchRange;
            return adapter;
        }
        #endregion

        private bool ExecuteByCurve(IChartProxy proxy, List<DataValue> assSrcWellDat, BELNEZACurveIndex zAxisIndex)
        {
            ICurveList curList = proxy.GetCurveList(zAxisIndex.WellName, zAxisIndex.TableName);
            if (curList == null) return false;
            ICurve curve = curList.getCurve(zAxisIndex.Name, zAxisIndex.Version);
            if (curve == null) return false;
            foreach (DataValue item in assSrcWellDat)
                item.ZValue = curve.getValueByDepth(item.Depth, 0);
            return true;
        }
        private bool ExecuteByPoint(IChartProxy proxy, List<DataValue> assSrcWellDat, BELNEZAColumnIndex zAxisIndex)
        {
            IPointList pointList = proxy.GetPointList(zAxisIndex.WellName, zAxisIndex.TableName);
            if (pointList == null) return false;
            foreach (DataValue item in assSrcWellDat)
            {
                item.ZValue = m_unVaildValue;
                // The lookup receives ZValue by reference. If it leaves the value unchanged, the
                // invalid marker set just before stays.
                pointList.tryGetValueByDepth(item.Depth, this.MatchRange, zAxisIndex.Name, ref item.ZValue);
            }
            return true;
        }
        private bool ExecuteByRange(IChartProxy proxy, List<DataValue> assSrcWellDat, BELNEZAColumnIndex zAxisIndex)
        {
            IRangeList rangeList = proxy.GetRangeList(zAxisIndex.WellName, zAxisIndex.TableName);
            if (rangeList == null) return false;
            foreach (DataValue item in assSrcWellDat)
            {
                item.ZValue = m_unVaildValue;
                rangeList.tryGetValueByDepth(item.Depth, this.MatchRange, zAxisIndex.Name, ref item.ZValue);
            }
            return true;
        }
    }
}
