/*
 * Assembler that gives one X/Y point per layer, using a representative value (maximum, minimum or
 * average) of each curve over the layer's depth range. In the all-values mode it falls back to the
 * point-by-point matching of its base class. Layers whose values are NaN or in the proxy's
 * invalid-value list are skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TeldaRex.Method.Interface;
using TeldaRex.Proxy;
using BELNEZA.DataInterface;
using BELNEZA.DataInterface.DataModel;
using TeldaRex.Unit;
using DotNetBaseUI;

namespace TeldaRex.Method.Adapter
{
   public class AdpXYRepAss : AdpAssXY, IAdpAssembler
   {

       //获取代表值方式
       public RepValMode CalRepValMode;

       public AdpXYRepAss(bool isXMainAxis, RepValMode repValMode, double pointAssRadius = 1)
           : base(isXMainAxis, pointAssRadius)
       {
           CalRepValMode = repValMode;
       }



       #region IAdapter Members

       //执行器方法，装配数据集
       public override bool Execute(IChartProxy proxy, UnitDataSource dataSouce)
        {
            if (dataSouce.LayerList == null || dataSouce.LayerList.Count < 1)
                return false;

            // Maps the chosen representative mode to the proxy's range join mode; an unknown mode
            // returns false before DataSource is cleared.
            RangeJoinMode joinMode = RangeJoinMode.IntervalMaxValue;
            switch (CalRepValMode)
            {
                case RepValMode.MaxValue:
                    joinMode = RangeJoinMode.IntervalMaxValue;
                    break;
                case RepValMode.MinValue:
                    joinMode = RangeJoinMode.IntervalMinValue;
                    break;
                case RepValMode.AveValue:
                    joinMode = RangeJoinMode.IntervalAverage;
                    break;
                case RepValMode.AllValue:
                    // The all-values mode defers entirely to the base per-point assembly.
                    return base.Execute(proxy, dataSouce);
                default:
                    return false;
            }

            dataSouce.DataSource.Clear();

            BasDatSet dataSet = new BasDatSet();
            dataSet.Name= dataSouce.XIndex.NameAlias + "/" + dataSouce.YIndex.NameAlias;
            dataSouce.DataSource.Add(dataSet);

            dataSouce.MainCurveIndex = IsXMainAxis ? dataSouce.XIndex : dataSouce.YIndex;
            dataSouce.AssCurveIndex = IsXMainAxis ? dataSouce.YIndex : dataSouce.XIndex;

            // The invalid-value list is fetched once and used to check both values of every layer.
            List<double> unValValueList = proxy.GetUnVaildList();

            foreach (BaseLayer layer in dataSouce.LayerList)
            {
                // Both curve indexes are tagged with this layer's well code before its values are
                // fetched.
                dataSouce.XIndex.WellName = dataSouce.YIndex.WellName = layer.WellCode;

                double xVal = proxy.GetRapValueByIndex(layer.TopDepth, layer.BottomDepth, dataSouce.XIndex, joinMode);
                double yVal = proxy.GetRapValueByIndex(layer.TopDepth, layer.BottomDepth, dataSouce.YIndex, joinMode);

                if (double.IsNaN(xVal) || double.IsNaN(yVal) )
                    continue;

                //组合值
                if (unValValueList.Contains(xVal) || unValValueList.Contains(yVal))
                    continue;

                // Finite layers plot at their centre with half the thickness as radius, e.g.
                // 1000–1010 gives depth 1005 and radius 5; layers with an infinite bound get 0 and
                // 0.
                if (double.IsNegativeInfinity(layer.TopDepth) || double.IsPositiveInfinity(layer.BottomDepth))
                    dataSet.Values.Add(new DataValue(0, 0, xVal, yVal, layer, dataSouce.XIndex, dataSouce.YIndex));
                else
                    dataSet.Values.Add(new DataValue((layer.TopDepth + layer.BottomDepth) / 2.0, (layer.BottomDepth - layer.TopDepth) / 2.0, xVal, yVal, layer, dataSouce.XIndex, dataSouce.YIndex));
            }

            return true;
        }


       //复制当前装配器
       public override IAdapter Copy()
       {
           AdpXYRepAss pAss = new AdpXYRepAss(IsXMainAxis, CalRepValMode, PointAssRadius);
           return pAss;
       }



       #endregion
   }
}
