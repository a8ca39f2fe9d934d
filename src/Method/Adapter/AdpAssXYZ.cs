/*
 * Converts three values per point into proportional ternary coordinates: each component is divided
 * by the sum of all three and multiplied by AxisScale. Execute reads one reduced value per layer
 * for the data source's XIndex and YIndex and the adapter's ZAxis. It stores the ZAxis share as X,
 * the Y share as Y and the XIndex share in ZValue. The AllValue mode goes to ExecuteAll, which
 * groups layers by well, reads per-sample series through the proxy's GetSpellVal and pairs them by
 * depth. Both paths drop points that have a negative or NaN component or a zero sum, and collect
 * results in one set named from the three aliases.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DotNetBaseUI;
using BELNEZA.DataInterface.DataModel;
using BELNEZA.Algorithm;
using TeldaRex.Proxy;
using TeldaRex.Unit;

namespace TeldaRex.Method.Adapter
{
    /// <summary>
    /// 将X、Y、Z三个索引的数据值按三者之和换算为比例坐标（三角图坐标），结果的Z值存放在ZValue中
    /// </summary>
    public class AdpAssXYZ : Interface.IAdpAssembler
    {
        /// <summary>
        /// 转替方式，如使用均值来表示一个区段的转替
        /// </summary>
        public RepValMode CalRepValMode;
        /// <summary>
        /// 转替后数据的Z建索引
        /// </summary>
        public BELNEZACurveIndex ZAxis = null;
        /// <summary>
        /// 每个数据点的"替身半径"，取全部数据时用于读取每个区段上的数据
        /// </summary>
        public double PointAssRadius = 1;
        /// <summary>
        /// 整个坐标轴的放缩比例MainAxisScale=a的时候，原始数据转换后的X坐标值放大到a倍
        /// </summary>
        public double AxisScale = 1;
        public AdpAssXYZ(BELNEZACurveIndex zAxis, RepValMode repValMode, double axisScale = 1, double pointAssRadius = 1)
        {
            ZAxis = zAxis;
            PointAssRadius = pointAssRadius;
            CalRepValMode = repValMode;
            AxisScale = axisScale;
        }
        #region IAssembler 成员
        public virtual bool Execute(IChartProxy proxy, UnitDataSource dataSouce)
        {
            // Returns false without touching DataSource when there are no layers.
            if (dataSouce.LayerList == null || dataSouce.LayerList.Count < 1) return false;
            RangeJoinMode readMode = RangeJoinMode.MaxValue;
            switch (CalRepValMode)
            {
                case RepValMode.MaxValue:
                    readMode = RangeJoinMode.MaxValue;
                    break;
                case RepValMode.MinValue:
                    readMode = RangeJoinMode.MinValue;
                    break;

                case RepValMode.AveValue:
                    readMode = RangeJoinMode.AveValue;
                    break;
                case RepValMode.AllValue:
                    return ExecuteAll(proxy, dataSouce);
                default:
                    return false;
            }
            // XIndex, YIndex and ZAxis must be non-null from here on, since their aliases form the
            // set name.
            dataSouce.DataSource.Clear();
            BasDatSet resultSet = new BasDatSet();
            resultSet.Name = dataSouce.XIndex.NameAlias + "/" + dataSouce.YIndex.NameAlias + "/" + this.ZAxis.NameAlias;
            dataSouce.DataSource.Add(resultSet);

            List<double> unVaildList = proxy.GetUnVaildList();
            DataValue tempVal = null;
            double xValue = 0;
            double yValue = 0;
            double zValue = 0;
            double lengthVal = 0;
            double newXValue = 0;
            double newYValue = 0;
            double newZValue = 0;
            foreach (var item in dataSouce.LayerList)
            {
                // The three shared index objects are pointed at the layer's well before each read
                // and keep the last well afterwards.
                dataSouce.XIndex.WellName = dataSouce.YIndex.WellName = ZAxis.WellName = item.WellCode;
                xValue = proxy.GetRapValueByIndex(item.TopDepth, item.BottomDepth, dataSouce.XIndex, readMode);
                yValue = proxy.GetRapValueByIndex(item.TopDepth, item.BottomDepth, dataSouce.YIndex, readMode);
                zValue = proxy.GetRapValueByIndex(item.TopDepth, item.BottomDepth, ZAxis, readMode);
                if (double.IsNaN(xValue)
                    || double.IsNaN(yValue) || double.IsNaN(zValue)
                    || xValue < 0 || yValue < 0 || zValue < 0
                    || unVaildList.Contains(xValue) || unVaildList.Contains(yValue)
                    || unVaildList.Contains(zValue)) continue;
                // Worked example with AxisScale 1: x 2, y 3 and z 5 give a sum of 10, so X is 0.5
                // (the z share), Y is 0.3 and ZValue is 0.2 (the x share). The three always add up
                // to AxisScale.
                lengthVal = xValue + yValue + zValue;
                if (lengthVal == 0) continue;
                newXValue = zValue / lengthVal * AxisScale;
                newYValue = yValue / lengthVal * AxisScale;
                newZValue = xValue / lengthVal * AxisScale;
                // An unbounded layer would make the midpoint and half-thickness infinite or NaN,
                // so such points get depth 0 and radius 0.
                if (double.IsNegativeInfinity(item.TopDepth) || double.IsPositiveInfinity(item.BottomDepth))
                {
                    tempVal = new DataValue(0, 0, newXValue, newYValue, item, dataSouce.XIndex, dataSouce.YIndex);
                    tempVal.ZValue = newZValue;
                    resultSet.Values.Add(tempVal);
                }
                else
                {
                    tempVal = new DataValue((item.TopDepth + item.BottomDepth) / 2,
                        (item.BottomDepth - item.TopDepth) / 2,
                        newXValue, newYValue, item, dataSouce.XIndex, dataSouce.YIndex);
                    tempVal.ZValue = newZValue;
                    resultSet.Values.Add(tempVal);
                }
            }
            return true;
        }
        /// <summary>
        /// Unlike Execute, this reads sample series well by well. Each well's layers become
        /// DepthRanges, the proxy fills parallel lists in two reads, and a point is kept only where
        /// both series have a sample at the same depth.
        /// </summary>
        public bool ExecuteAll(IChartProxy proxy, UnitDataSource dataSouce)
        {
            if (dataSouce.LayerList == null || dataSouce.LayerList.Count < 1) return false;

            dataSouce.DataSource.Clear();
            BasDatSet resultSet = new BasDatSet();
            resultSet.Name = dataSouce.XIndex.NameAlias + "/" + dataSouce.YIndex.NameAlias + "/" + this.ZAxis.NameAlias;
            dataSouce.DataSource.Add(resultSet);

            List<double> xValList = new List<double>();
            List<double> yValList = new List<double>();
            List<double> zValList = new List<double>();
            List<double> lengthList= new List<double>();

            List<double> validLengthList = new List<double>();
            List<double> newXValList = new List<double>();
            List<double> newYValList = new List<double>();
            List<double> newZValList = new List<double>();
            List<DepthRange> ranges = new List<DepthRange>();
            DataValue tempVal = null;

            double xValue = 0;
            double yValue = 0;
            double zValue = 0;
            double lengthVal = 0;
            double newXValue = 0;
            double newYValue = 0;
            double newZValue = 0;

            DataConverter converter = new DataConverter();
            Dictionary <string, List<DotNetBaseUI.BaseLayer>> layerDict = converter.GroupByWell(dataSouce.LayerList);
            foreach (KeyValuePair<string, List<DotNetBaseUI.BaseLayer>> item in layerDict)
            {
                // The work lists are reused for every well and must be cleared so that one well's
                // samples do not leak into the next.
                lengthList.Clear();
                xValList.Clear();
                yValList.Clear();
                zValList.Clear();
                validLengthList.Clear();
                newXValList.Clear();
                newYValList.Clear();
                newZValList.Clear();
                ranges.Clear();
                foreach (var subItem in item.Value)
                {
                    DepthRange range = new DepthRange();
                    range.TopDepth = subItem.TopDepth;
                    range.BottomDepth = subItem.BottomDepth;
                    ranges.Add(range);
                }

                dataSouce.XIndex.WellName = dataSouce.YIndex.WellName = ZAxis.WellName = item.Key;
                // After both reads, lengthList and validLengthList serve as sample depths and
                // xValList as the sample radius. yValList and zValList give two components and
                // newZValList gives the third, which comes from the ZAxis read.
                proxy.GetSpellVal(dataSouce.YIndex, dataSouce.XIndex, lengthList, yValList, zValList, xValList, PointAssRadius,
                    ranges, proxy.GetUnVaildList());
                //找到公共起始点，从公共起始点开始算
                proxy.GetSpellVal(ZAxis, dataSouce.XIndex, validLengthList, newYValList, newZValList, newXValList, PointAssRadius,
                    ranges, proxy.GetUnVaildList());
                if (lengthList.Count == 0 || validLengthList.Count == 0) continue;
                double tmp1 = lengthList.First();
                double tmp2 = lengthList.Last();
                double tmp3 = validLengthList.First();
                double tmp4 = validLengthList.Last();
                // Wells whose two series do not overlap in depth, judged by their first and last
                // entries, are skipped.
                if (tmp1 > tmp4 || tmp2 < tmp3) continue;
                // midTop is the larger of the two first depths and midBot the larger of the two
                // last depths. The loop runs from the first lengthList entry not below midTop to
                // the last entry not above midBot.
                double midTop = Math.Max(tmp1, tmp3); //最大顶值
                double midBot = Math.Max(tmp2, tmp4);//最大底值
                int topIndex = lengthList.FindIndex(s => s >= midTop);//>=中部顶部深度
                int botIndex = lengthList.FindLastIndex(s => s <= midBot);//<=中部底部深度
                double tmpDepth = 0;
                int findIndex = -1;

                for (int i = topIndex; i <= botIndex; i++)
                {
                    tmpDepth = lengthList[i];
                    newXValue = yValList[i];
                    newYValue = zValList[i];
                    if (double.IsNaN(newXValue)
                        || double.IsNaN(newYValue)
                        || newXValue < 0 || newYValue < 0) continue;
                    // Depths are matched with a tolerance of 0.001: 1000.0 pairs with 1000.0005
                    // but not with 1000.002. Unmatched depths are skipped.
                    findIndex = validLengthList.FindIndex(s => Math.Abs(s - tmpDepth) < 0.001);
                    if (findIndex == -1) continue;
                    newZValue = newZValList[findIndex];
                    if (double.IsNaN(newZValue) || newZValue < 0) continue;

                    lengthVal = newXValue + newYValue + newZValue;
                    if (lengthVal == 0) continue;
                    xValue = newZValue / lengthVal * AxisScale;
                    yValue = newYValue / lengthVal * AxisScale;
                    zValue = newXValue / lengthVal * AxisScale;
                    // The point keeps the first layer of this well that fully holds its depth plus
                    // or minus its radius, or null when none does.
                    BaseLayer tempLayer = this.FindLayerByDepth(tmpDepth, xValList[i], item.Value);
                    tempVal = new DataValue(tmpDepth, xValList[i], xValue, yValue, tempLayer,
                        dataSouce.XIndex, dataSouce.YIndex);
                    tempVal.ZValue = zValue;
                    resultSet.Values.Add(tempVal);
                }

            }
            return true;
        }
        public virtual Interface.AdapterType GetAdapterType()
        {
            return Interface.AdapterType.Assembler;
        }
        public virtual Interface.IAdapter Copy()
        {
            // The copy shares the same ZAxis object instead of getting a new one.
            AdpAssXYZ adapter = new AdpAssXYZ(this.ZAxis, this.CalRepValMode, this.AxisScale, this.PointAssRadius);
            return adapter;
        }
        #endregion

        /// <summary>
        /// Returns the first layer whose interval contains the whole span from depthVal − radius to
        /// depthVal + radius. Depth 1005 with radius 0.5 fits 1000–1010, but not 1004.8–1010,
        /// because 1004.5 &lt; 1004.8.
        /// </summary>
        protected BaseLayer FindLayerByDepth(double depthVal, double radius, List<BaseLayer> layerList)
        {
            foreach (var item in layerList)
            {
                if (depthVal - radius >= item.TopDepth && depthVal + radius <= item.BottomDepth) 
                    return item;
            }
            return null;
        }
    }
}
