/*
 * Collapses each data set that has two or more values into a single representative value.
 * CalRepValMode chooses the maximum, the minimum or an averaged point; other modes keep a new
 * DataValue built from the first value. IsRepXAxis and IsRepYAxis choose the coordinate that
 * decides max or min: Y alone, X alone, or X+Y when both are set. Execute returns false and
 * changes nothing when both flags are off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TeldaRex.Unit;
using TeldaRex.Class;
using DotNetBaseUI;
using TeldaRex.Method.Interface;

namespace TeldaRex.Method.Adapter
{
    public class AdpTranXYRep : IAdpTransform
    {
        public RepValMode CalRepValMode;
        public bool IsRepXAxis = false;
        public bool IsRepYAxis = true;

        public AdpTranXYRep(RepValMode repValMode,bool isRepXAxis = false, bool isRepYAxis = true)
        {
            CalRepValMode = repValMode;
            IsRepXAxis = isRepXAxis;
            IsRepYAxis = isRepYAxis;
        }

        public virtual bool Execute(TeldaRex.Proxy.IChartProxy proxy, UnitDataSource dataSouce)
        {
            if (!IsRepXAxis && !IsRepYAxis) return false;
            foreach (BasDatSet basDat in dataSouce.DataSource)
            {
                // Sets with zero or one value are left unchanged.
                if (basDat.Values.Count <= 1) continue;
                // 选择转换函数
                DataValue lastDat = null;
                switch (CalRepValMode)
                {
                    case RepValMode.MaxValue:
                        lastDat = CalRepValMax(basDat.Values);
                        break;
                    case RepValMode.MinValue:
                        lastDat = CalRepValMin(basDat.Values);
                        break;
                    case RepValMode.AveValue:
                        lastDat = CalRepValAve(basDat.Values);
                        break;
                    default:
                        lastDat = new DataValue(basDat.Values[0]);
                        break;
                }
                // The helpers return null only for an empty list, which the count check already
                // excludes; the set's values are then replaced by the single result.
                if (lastDat == null) continue;
                basDat.Values.Clear();
                basDat.Values.Add(lastDat);
            }
            return true;
        }

        public TeldaRex.Method.Interface.AdapterType GetAdapterType()
        {
            return AdapterType.Transform;
        }

        public virtual IAdapter Copy()
        {
            AdpTranXYRep tran = new AdpTranXYRep(CalRepValMode, IsRepXAxis, IsRepYAxis);
            return tran;
        }

        /// <summary>
        /// 计算符合条件中最小值点
        /// </summary>
        protected DataValue CalRepValMin(List<DataValue> valueList)
        {
            // For a one-element list, returns that element itself. Otherwise it builds a new
            // DataValue from the winner's depth, radius, X, Y and layer, but with the first
            // value's XIndex and YIndex. Because the skip test is strictly greater-than, ties go
            // to the later value; Y values 2, 1, 1 pick the third. If neither flag is set, no
            // branch runs and the result is a zero point with a null layer.
            if (valueList.Count < 1) return null;
            if (valueList.Count == 1) return valueList[0];
            double tmpVal = double.MaxValue;
            double depth = 0, radius = 0, xVal = 0, yVal = 0;
            BaseLayer layer = null;
            if (IsRepXAxis == false && IsRepYAxis == true)
            {
                foreach (DataValue dataValue in valueList)
                {
                    if (dataValue.YValue > tmpVal) continue;
                    xVal = dataValue.XValue;
                    tmpVal = yVal = dataValue.YValue;
                    depth = dataValue.Depth;
                    radius = dataValue.Radius;
                    layer = dataValue.SourceLayer;
                }
            }
            else if ((IsRepXAxis == true) && (IsRepYAxis == false))
            {
                foreach (DataValue dataValue in valueList)
                {
                    if (dataValue.XValue > tmpVal) continue;
                    tmpVal = xVal = dataValue.XValue;
                    yVal = dataValue.YValue;
                    depth = dataValue.Depth;
                    radius = dataValue.Radius;
                    layer = dataValue.SourceLayer;
                }
            }
            else if ((IsRepXAxis == true) && (IsRepYAxis == true))
            {
                foreach (DataValue dataValue in valueList)
                {
                    if (dataValue.XValue + dataValue.YValue > tmpVal) continue;
                    tmpVal = dataValue.XValue + dataValue.YValue;
                    xVal = dataValue.XValue;
                    yVal = dataValue.YValue;
                    depth = dataValue.Depth;
                    radius = dataValue.Radius;
                    layer = dataValue.SourceLayer;
                }
            }
            return new DataValue(depth, radius, xVal, yVal, layer, valueList[0].XIndex, valueList[0].YIndex);
        }

        /// <summary>
        /// 计算符合条件中最大值点
        /// </summary>
        protected DataValue CalRepValMax(List<DataValue> valueList)
        {
            // Mirror of CalRepValMin, starting from double.MinValue with a strictly-less skip, so
            // ties again go to the later value. With both flags set, points (X=1, Y=5) and (X=4,
            // Y=2) tie at 6, and the second wins.
            if (valueList.Count < 1) return null;
            if (valueList.Count == 1) return valueList[0];
            double tmpVal = double.MinValue;
            double depth = 0, radius = 0, xVal = 0, yVal = 0;
            BaseLayer layer = null;
            if (IsRepXAxis == false && IsRepYAxis == true)
            {
                foreach (DataValue dataValue in valueList)
                {
                    if (dataValue.YValue < tmpVal) continue;
                    xVal = dataValue.XValue;
                    tmpVal = yVal = dataValue.YValue;
                    depth = dataValue.Depth;
                    radius = dataValue.Radius;
                    layer = dataValue.SourceLayer;
                }
            }
            else if ((IsRepXAxis == true) && (IsRepYAxis == false))
            {
                foreach (DataValue dataValue in valueList)
                {
                    if (dataValue.XValue < tmpVal) continue;
                    tmpVal = xVal = dataValue.XValue;
                    yVal = dataValue.YValue;
                    depth = dataValue.Depth;
                    radius = dataValue.Radius;
                    layer = dataValue.SourceLayer;
                }
            }
            else if ((IsRepXAxis == true) && (IsRepYAxis == true))
            {
                foreach (DataValue dataValue in valueList)
                {
                    if (dataValue.XValue + dataValue.YValue < tmpVal) continue;
                    tmpVal = dataValue.XValue + dataValue.YValue;
                    xVal = dataValue.XValue;
                    yVal = dataValue.YValue;
                    depth = dataValue.Depth;
                    radius = dataValue.Radius;
                    layer = dataValue.SourceLayer;
                }
            }
            return new DataValue(depth, radius, xVal, yVal, layer, valueList[0].XIndex, valueList[0].YIndex);
        }

        /// <summary>
        /// 计算平均值点
        /// </summary>
        protected DataValue CalRepValAve(List<DataValue> valueList)
        {
            // X and Y are plain means, while depth and radius describe the span covering every
            // value's depth ± radius: its midpoint and its half-width. Example: depth 100 with
            // radius 1 and depth 110 with radius 2 give span 99..112, so depth 105.5 and radius
            // 6.5. The axis flags are ignored here, and the result has a null layer.
            if (valueList.Count < 1) return null;
            if (valueList.Count == 1) return valueList[0];
            double xMin = double.MaxValue;
            double xMax = double.MinValue;
            double xSum = 0.0;
            double ySum = 0.0;
            // 计算平均值点
            foreach (DataValue datValue in valueList)
            {
                xSum += datValue.XValue;
                ySum += datValue.YValue;
                if (datValue.Depth - datValue.Radius < xMin)
                    xMin = datValue.Depth - datValue.Radius;
                if (datValue.Depth + datValue.Radius > xMax)
                    xMax = datValue.Depth + datValue.Radius;
            }
            return new DataValue((xMin + xMax) / 2, (xMax - xMin) / 2, xSum / valueList.Count, ySum / valueList.Count, null, valueList[0].XIndex, valueList[0].YIndex);
        }
    }
}
