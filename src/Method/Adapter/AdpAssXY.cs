/*
 * Builds one scatter data set of X/Y point pairs from the data source's layers. It groups the
 * layers by well, asks the proxy for matched values of the main and associated curves inside each
 * well's layer ranges, and appends every point of every well to that single set. Each point gets
 * its depth, a depth radius, its X and Y values and the layer that contains it. Execute overwrites
 * the source's main and associated curve indexes and their well names as it goes.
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
using BELNEZA.DrawLibrary;

namespace TeldaRex.Method.Adapter
{
   public class AdpAssXY : IAdpAssembler
   {
       /// <summary>
       /// When true the X curve is the main curve and Y is matched to it; when false the roles
       /// swap, and Execute swaps the value lists back so X values still land in the X slot of each
       /// point.
       /// </summary>
       public bool IsXMainAxis = true; //是否以x坐标为主轴

       /// <summary>
       /// Match radius handed to the proxy's GetSpellVal for each well; defaults to 1.
       /// </summary>
       public double PointAssRadius = 1;

       public AdpAssXY(bool isXMainAxis, double pointAssRadius=1)
           : base()
       {
           IsXMainAxis = isXMainAxis;
           PointAssRadius = pointAssRadius;
       }

       #region IAdapter Members

        //执行器方法，装配数据集
       public virtual bool Execute(IChartProxy proxy, UnitDataSource dataSouce)
        {
      // With no layers it returns false before clearing anything, so the earlier DataSource stays
      // in place.
      if (dataSouce.LayerList == null || dataSouce.LayerList.Count < 1)
          return false;
  
            // Earlier sets are discarded; from here on exactly one set holds the points of all
            // wells.
            dataSouce.DataSource.Clear();

            BasDatSet dataSet = new BasDatSet();
            dataSet.Name= dataSouce.XIndex.NameAlias + "/" + dataSouce.YIndex.NameAlias;
            dataSouce.DataSource.Add(dataSet);

            List<double> depthList = new List<double>();
            List<double> depthRadList = new List<double>();
            List<double> valList = new List<double>();
            List<double> valRadList = new List<double>();
            List<double> valListX = null;
            List<double> valListY = null;
            List<DepthRange> layerRangeList = new List<DepthRange>();
       
            //按井名取数
            DataConverter converter = new DataConverter();
            Dictionary<string, List<BaseLayer>> wellGroups = converter.GroupByWell(dataSouce.LayerList);
            foreach (KeyValuePair<string, List<BaseLayer>> pair in wellGroups)
            {
                // The lists are reused for every well and cleared here so that one well's points
                // don't carry into the next.
                depthList.Clear();
                depthRadList.Clear();
                valList.Clear();
                valRadList.Clear();
                layerRangeList.Clear();

                foreach (BaseLayer layer in pair.Value)
                {
                    DepthRange depth = new DepthRange();
                    depth.TopDepth = layer.TopDepth;
                    depth.BottomDepth = layer.BottomDepth;
                    layerRangeList.Add(depth);
                }


                dataSouce.MainCurveIndex = IsXMainAxis ? dataSouce.XIndex : dataSouce.YIndex;
                dataSouce.AssCurveIndex = IsXMainAxis ? dataSouce.YIndex : dataSouce.XIndex;
                // Both curve indexes are tagged with the current well key before the fetch, so the
                // values come from that well.
                dataSouce.MainCurveIndex.WellName = dataSouce.AssCurveIndex.WellName = pair.Key;

                //获取当前数据集的层位中，指定深度索引的数据和另外一条曲线匹配的值，即兼职匹配
                proxy.GetSpellVal(dataSouce.AssCurveIndex, dataSouce.MainCurveIndex, depthList,
                    valList, valRadList, depthRadList, PointAssRadius, layerRangeList, proxy.GetUnVaildList());
                 // The proxy fills valList for the main curve and valRadList for the associated
                 // curve; these aliases turn them back into X and Y.
                 valListX = IsXMainAxis ? valList : valRadList;
                valListY = IsXMainAxis ? valRadList : valList;
                BELNEZACurveIndex xIndex = IsXMainAxis ? dataSouce.MainCurveIndex : dataSouce.AssCurveIndex;
                BELNEZACurveIndex yIndex = IsXMainAxis ? dataSouce.AssCurveIndex : dataSouce.MainCurveIndex;

                //形成自定义数据集 
                for (int i = 0; i < valList.Count && i < valRadList.Count && i < depthList.Count && i < depthRadList.Count; i++)
                {
                    // The loop stops at the shortest of the four lists, so extra trailing entries
                    // are dropped. Each point is tagged with the layer that contains its whole
                    // radius, or null if there is none.
                    BaseLayer valLayer = this.FindLayerByDepth(depthList[i], depthRadList[i], pair.Value);
                    dataSet.Values.Add(new DataValue(depthList[i], depthRadList[i], valListX[i], valListY[i], valLayer, xIndex, yIndex));

                }
            }

      return true;
        }


       //获取装配器类型
       public virtual AdapterType GetAdapterType()
       {
           return AdapterType.Assembler;
       }

       //复制当前装配器
       public virtual IAdapter Copy()
       {
           AdpAssXY pAss = new AdpAssXY(IsXMainAxis, PointAssRadius);
           return pAss;
       }
       #endregion

       /// <summary>
       /// 按照当前的深度和深度间隔找到相应的层位
       /// </summary>
       /// <param name="depthVal"></param>
       /// <param name="radius"></param>
       /// <param name="layerList"></param>
       /// <returns></returns>
       protected BaseLayer FindLayerByDepth(double depthVal, double radius, List<BaseLayer> layerList)
       {
           // Returns the first layer in list order whose range fully holds depth ± radius.
           // Example: depth 1005 with radius 0.5 spans 1004.5–1005.5, which fits a 1000–1010 layer
           // but not a 1005–1010 layer. Null if no layer fits.
           foreach (BaseLayer layer in layerList)
           {
               if (depthVal - radius >= layer.TopDepth && depthVal + radius <= layer.BottomDepth)
                   return layer;

           }
           return null;
       }


      
   }
}
