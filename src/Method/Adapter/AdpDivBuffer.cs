/*
 * Splits every existing data set into sub-sets by well, layer, layer name or conclusion, depending
 * on DivMode, and replaces the source's set list with the result. Each new set inherits its
 * parent's group IDs and dividers and appends its own ID and this divider, so dividers can be
 * chained and names accumulate line by line. In layer and conclusion modes the group IDs run on
 * across all parents and are recorded in a map from ID to layer. GetRenderColor and GetDotSymbol
 * later read that map, so they give layer-specific results only after Execute has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TeldaRex.Proxy;
using BELNEZA.DataInterface;
using TeldaRex.Method.Interface;
using TeldaRex.Unit;
using DotNetBaseUI;
using BELNEZA.DataInterface.DataModel;
using TeldaRex.Class;
using System.Drawing;
using BELNEZA.DrawLibrary;

namespace TeldaRex.Method.Adapter
{
   public class AdpDivBuffer:AdpDivBase, IAdpDivider
    {
        /// <summary>
       /// 分组模式
        /// </summary>
  public AdpDivMode DivMode = AdpDivMode.DivByLayer;

        /// <summary>
        /// 用于分层显示颜色的缓存，存储分组内索引号与层的对应关系，用于得到分层或者结论的颜色
        /// </summary>
  private Dictionary<int, BaseLayer> layerModeMap = new Dictionary<int, BaseLayer>();

  /// <summary>
  /// Conclusion color and symbol groups are looked up by conclusion text rather than by index.
  /// </summary>
  private ColorGroup m_conclusionClrGroup = null; //单独的结论分类显示颜色组

  private DotSymbolGroup m_conclusionSymGroup = null;//单独的结论分类显示符号组

        //获取分组符号
  public override DotSymbol GetDotSymbol(int groupID)
        {
            // In conclusion mode the group ID is mapped to its layer and the conclusion text picks
            // the symbol; otherwise, or when the key is missing, the index-based symbol from the
            // base class is used.
            if (DivMode == AdpDivMode.DivByConclusion && layerModeMap.ContainsKey(groupID))
            {
                ConclusionLayer layer = layerModeMap[groupID] as ConclusionLayer;
                if (layer != null&&m_conclusionSymGroup.KeyToColor.ContainsKey(layer.Conclusion))
                    return m_conclusionSymGroup.GetSymbolByKeyWord(layer.Conclusion);

            }
            return base.GetDotSymbol(groupID);
        }

  public AdpDivBuffer(AdpDivMode mode)
  {
      DivMode = mode;
      // The base constructor has already opened both libraries, so the "ConclusionGroup" lookups
      // here can succeed.
      m_conclusionClrGroup = AttachColorLibrary.GetCroupByName("ConclusionGroup");//获取结论分类颜色组
      m_conclusionSymGroup = AttachDotSymLibrary.GetCroupByName("ConclusionGroup");//获取结论分类符号组

  }

        //执行器方法，按分组模式分组数据集
  public override bool Execute(IChartProxy proxy, UnitDataSource dataSouce)
  {
      // An unknown mode returns false and leaves DataSource untouched.
      switch (DivMode)
      {
          case AdpDivMode.DivByWell:
              return DivideGroupByWell(dataSouce, proxy.GetAllWellCodeAndWellName());
          case AdpDivMode.DivByLayer:
              return DivideGroupByLayer(dataSouce, proxy);
          case AdpDivMode.DivByName:
              return DivideGroupByName(dataSouce);
          case AdpDivMode.DivByConclusion:
              return DivideGroupByConclusion(dataSouce);
          default:
              return false;
      }
  }

        //获取分组器类型
  public override AdapterType GetAdapterType()
  {
      return AdapterType.Divider;
  }


        //获取分组颜色
        //分组模式不同返回的颜色不同
        //地层模式，返回地层的颜色
        //结论模式，返回结论的颜色（注：结论颜色与结论地层分组的颜色需要区分开）
  public override Color GetRenderColor(int groupID)
        {

            // Conclusion mode: the conclusion text of the mapped layer picks the color when the
            // conclusion group has that key.
            if (DivMode == AdpDivMode.DivByConclusion && layerModeMap.ContainsKey(groupID))
            {
                ConclusionLayer layer = layerModeMap[groupID] as ConclusionLayer;
                if (layer != null && m_conclusionClrGroup.KeyToColor.ContainsKey(layer.Conclusion))
                    return m_conclusionClrGroup.GetColorByKeyWord(layer.Conclusion);

            }
            // Layer mode: the mapped layer's own RepColor is used, but only if the layer is a
            // ConclusionLayer.
            if (DivMode == AdpDivMode.DivByLayer && layerModeMap.ContainsKey(groupID))
            {

                ConclusionLayer layer = layerModeMap[groupID] as ConclusionLayer;
                if (layer != null)
                    return layer.RepColor;

            }
            // Any other case, including IDs not in the map, falls back to the base class's index
            // color.
            return base.GetRenderColor(groupID);
        }



        //获取分组渲染的颜色和符号的分配优先级
  public override int GetConfidence(RenderConfidenceType type)
  {
      //如果是地层分组渲染，则颜色渲染优先级高于默认及系列分组器
      if (DivMode == AdpDivMode.DivByLayer && type == RenderConfidenceType.Color)
          return int.MaxValue;
      //如果是结论分组渲染，则符号渲染优先级高于默认及系列分组器。结论分组渲染主要是符号渲染
      else if (DivMode == AdpDivMode.DivByConclusion && type == RenderConfidenceType.DotSymbol)
          return int.MaxValue;
      else
          return -1;
  }

            //复制分组器
    public override IAdapter Copy()
  {
      // Only the mode is copied; the copy has an empty layer map until its own Execute runs.
      AdpDivBuffer divider = new AdpDivBuffer(DivMode);
      return divider;
  }


       /// <summary>
       /// 按井进行分组
       /// </summary>
       /// <param name="codeAliasMap"></param>
       /// <returns></returns>
  private bool DivideGroupByWell(UnitDataSource dataSouce, Dictionary<string, string> codeAliasMap)
        {
            //每组新的数据缓存列表
            List<BasDatSet> newSourceList = new List<BasDatSet>();

            //当前数据组内的分组缓存字典
            Dictionary<string, BasDatSet> dataBuffer = new Dictionary<string, BasDatSet>();



            //数据分组,一个数据组分为多个数据组
            foreach (BasDatSet set in dataSouce.DataSource)
            {
                // Grouping is per parent set, so the same well in two parent sets yields two
                // separate sub-sets.
                dataBuffer.Clear();
                foreach (DataValue value in set.Values)
                {
                    // Values without a layer, or whose well code has no entry in the code-to-name
                    // map, are dropped from the output.
                    if (value.SourceLayer == null || !codeAliasMap.ContainsKey(value.SourceLayer.WellCode))
                        continue;
                    //如果当前缓存字典里包含对应数据项,则将当前数据项加入到对应缓存里
                    if (dataBuffer.ContainsKey(value.SourceLayer.WellCode))
                    {
                        dataBuffer[value.SourceLayer.WellCode].Values.Add(value);
                    }
                    //否则新建缓存数据组，并将缓存与当前数据项加入到当前缓存字典里
                    else
                    {
                        //新的数据组
                        BasDatSet newSet = new BasDatSet();

                        //命名
                        if (set.GroupIDList.Count == 0)
                            newSet.Name = codeAliasMap[value.SourceLayer.WellCode];
                        else
                            newSet.Name = set.Name + "\r\n" + codeAliasMap[value.SourceLayer.WellCode];

                        //添加分组器
                        newSet.GroupIDList.AddRange(set.GroupIDList);
                        // The ID is the sub-set's position within its parent, so it restarts at 0
                        // for each parent set (0, 1, 2…).
                        newSet.GroupIDList.Add(dataBuffer.Count);
                        newSet.DividerList.AddRange(set.DividerList);
                        newSet.DividerList.Add(this);

                        newSet.Values.Add(value);
                        dataBuffer.Add(value.SourceLayer.WellCode, newSet);
                    }
                }
                // Only the new sub-sets are kept; the parent set itself is not carried into the
                // result.
                newSourceList.AddRange(dataBuffer.Values.ToList());
            }

            //注意操作队列中未被释放的资源
            dataSouce.DataSource.Clear();
            // The rebuilt list replaces the old one, so a later divider works on these sub-sets.
            dataSouce.DataSource = newSourceList;
            return true;
        }


       /// <summary>
       /// 按地层分组
       /// </summary>
       /// <param name="dataSouce"></param>
       /// <returns></returns>
  private bool DivideGroupByLayer(UnitDataSource dataSouce, IChartProxy proxy)
        {

            //当前渲染系列的分层颜色序列
            Int32 layerIndex = 0;

            //渲染图层-渲染颜色字典清空
            layerModeMap.Clear();

            //1、每组新的数据缓存列表
            //2、当前数据组内的分组缓存字典
            List<BasDatSet> newSourceList = new List<BasDatSet>();
            // Keyed by the layer object itself, so each layer becomes its own sub-set.
            Dictionary<BaseLayer, BasDatSet> dataBuffer = new Dictionary<BaseLayer, BasDatSet>();

            //按井名分组时将数据的井号改成井名显示
            Dictionary<string, string> codeAliasMap = proxy.GetAllWellCodeAndWellName();

            foreach (BasDatSet set in dataSouce.DataSource)
            {
                dataBuffer.Clear();
                foreach (DataValue value in set.Values)
                {
                    if (value.SourceLayer == null)
                        continue;

                    //如果当前缓存字典里包含对应数据项,则将当前数据项加入到对应缓存里
                    if (dataBuffer.ContainsKey(value.SourceLayer))
                    {
                        dataBuffer[value.SourceLayer].Values.Add(value);
                    }
                    //否则新建缓存数据组，并将缓存与当前数据项加入到当前缓存字典里
                    else
                    {

                        //新的数据组
                        BasDatSet newSet = new BasDatSet();

                        // The well code is shown unless the proxy maps it to a well name.
                        string wellFlag = value.SourceLayer.WellCode;
                        if (codeAliasMap.ContainsKey(value.SourceLayer.WellCode))
                            wellFlag = codeAliasMap[value.SourceLayer.WellCode];

                        // Layers with an infinite bound get only the well in their name; otherwise
                        // the rounded depth range is added, e.g. top 999.6 and bottom 1010.2 give
                        // "W\r\n1000-1010".
                        if (double.IsNegativeInfinity(value.SourceLayer.TopDepth) || double.IsPositiveInfinity(value.SourceLayer.BottomDepth))
                        {
                            //命名
                            if (set.GroupIDList.Count == 0)
                                newSet.Name = wellFlag;
                            else
                                newSet.Name = set.Name + "\r\n" + wellFlag;
                        }
                        else
                        {
                            //命名
                            if (set.GroupIDList.Count == 0)
                                newSet.Name = wellFlag + "\r\n" + Math.Round(value.SourceLayer.TopDepth) + "-" + Math.Round(value.SourceLayer.BottomDepth);
                            else
                                newSet.Name = set.Name + "\r\n" + wellFlag + "\r\n" + Math.Round(value.SourceLayer.TopDepth) + "-" + Math.Round(value.SourceLayer.BottomDepth);
                        }

                        //添加分组器
                        newSet.GroupIDList.AddRange(set.GroupIDList);
                        // Unlike the well and name modes, this index keeps counting across all
                        // parent sets, so each layer sub-set gets a distinct ID.
                        newSet.GroupIDList.Add(layerIndex);
                        newSet.DividerList.AddRange(set.DividerList);
                        newSet.DividerList.Add(this);

                        // The map records which layer each ID stands for, so GetRenderColor can
                        // return that layer's color.
                        layerModeMap.Add(layerIndex, value.SourceLayer);

                        newSet.Values.Add(value);
                        dataBuffer.Add(value.SourceLayer, newSet);

                        layerIndex++;

                    }
                }
                newSourceList.AddRange(dataBuffer.Values.ToList());
            }

            //注意操作队列中未被释放的资源
            dataSouce.DataSource.Clear();
            // The old sets are replaced by the layer sub-sets; values without a layer are no
            // longer present.
            dataSouce.DataSource = newSourceList;
            return true;
        }



       /// <summary>
       /// 按名称分组
       /// </summary>
       /// <returns></returns>
  private bool DivideGroupByName( UnitDataSource dataSouce)
        {
            //每组新的数据缓存列表
            List<BasDatSet> newSourceList = new List<BasDatSet>();

            //当前数据组内的分组缓存字典
            Dictionary<string, BasDatSet> dataBuffer = new Dictionary<string, BasDatSet>();



            //数据分组,一个数据组分为多个数据组
            foreach (BasDatSet set in dataSouce.DataSource)
            {
                dataBuffer.Clear();
                foreach (DataValue value in set.Values)
                {
                    // Values with no layer are dropped; the rest are keyed by layer name, so
                    // same-named layers in one parent merge.
                    if (value.SourceLayer == null)
                        continue;
                    //如果当前缓存字典里包含对应数据项,则将当前数据项加入到对应缓存里
                    if (dataBuffer.ContainsKey(value.SourceLayer.LayerName))
                    {
                        dataBuffer[value.SourceLayer.LayerName].Values.Add(value);
                    }
                    //否则新建缓存数据组，并将缓存与当前数据项加入到当前缓存字典里
                    else
                    {
                        //新的数据组
                        BasDatSet newSet = new BasDatSet();

                        //命名
                        if (set.GroupIDList.Count == 0)
                            newSet.Name = value.SourceLayer.LayerName;
                        else
                            newSet.Name = set.Name + "\r\n" + value.SourceLayer.LayerName;



                        //添加分组器
                        newSet.GroupIDList.AddRange(set.GroupIDList);
                        // The per-parent position is used as the ID, as in the well mode.
                        newSet.GroupIDList.Add(dataBuffer.Count);
                        newSet.DividerList.AddRange(set.DividerList);
                        newSet.DividerList.Add(this);

                        newSet.Values.Add(value);
                        dataBuffer.Add(value.SourceLayer.LayerName, newSet);
                    }
                }
                newSourceList.AddRange(dataBuffer.Values.ToList());
            }

            //注意操作队列中未被释放的资源
            dataSouce.DataSource.Clear();
            dataSouce.DataSource = newSourceList;
            return true;
        }


       /// <summary>
       /// 按结论分组
       /// </summary>
       /// <param name="dataSouce"></param>
       /// <returns></returns>
  private bool DivideGroupByConclusion(UnitDataSource dataSouce)
        {

            //渲染图层-渲染颜色字典清空
            layerModeMap.Clear();

            //当前渲染系列的分层符号序列
            Int32 symbolIndex = 0;

            //每组新的数据缓存列表
            List<BasDatSet> newSourceList = new List<BasDatSet>();

            //当前数据组内的分组缓存字典
            Dictionary<string, BasDatSet> dataBuffer = new Dictionary<string, BasDatSet>();

            //数据分组,一个数据组分为多个数据组
            foreach (BasDatSet set in dataSouce.DataSource)
            {
                dataBuffer.Clear();
                foreach (DataValue value in set.Values)
                {
                    //判断是否是结论层
                    ConclusionLayer layer = value.SourceLayer as ConclusionLayer;
                    // Only values from ConclusionLayer layers are kept; all others drop out of the
                    // result.
                    if (layer == null)
                        continue;

                    //如果当前缓存字典里包含对应数据项,则将当前数据项加入到对应缓存里
                    if (dataBuffer.ContainsKey(layer.Conclusion))
                    {
                        dataBuffer[layer.Conclusion].Values.Add(value);
                    }
                    //否则新建缓存数据组，并将缓存与当前数据项加入到当前缓存字典里
                    else
                    {
                        //新的数据组
                        BasDatSet newSet = new BasDatSet();

                        //命名
                        if (set.GroupIDList.Count == 0)
                            newSet.Name = layer.Conclusion;
                        else
                            newSet.Name = set.Name + "\r\n" + layer.Conclusion;

                        //添加分组器
                        newSet.GroupIDList.AddRange(set.GroupIDList);
                        // The running symbol index is both the group ID and the map key that
                        // GetDotSymbol and GetRenderColor use to find the conclusion.
                        newSet.GroupIDList.Add(symbolIndex);
                        newSet.DividerList.AddRange(set.DividerList);
                        newSet.DividerList.Add(this);

                        // Only the first layer seen for each conclusion within a parent is stored
                        // in the map.
                        layerModeMap.Add(symbolIndex, value.SourceLayer);

                        newSet.Values.Add(value);
                        dataBuffer.Add(layer.Conclusion, newSet);

                        symbolIndex++;

                    }
                }
                newSourceList.AddRange(dataBuffer.Values.ToList());
            }

            //注意操作队列中未被释放的资源
            dataSouce.DataSource.Clear();
            // The source now holds one sub-set for each conclusion in each parent set.
            dataSouce.DataSource = newSourceList;
            return true;
        }
    }
}
