/*
 * Turns each layer interval in the data source into chart points, one value per curve in ValList,
 * read through the chart proxy and paired with an integer index. Execute reduces a layer's samples
 * to one value (maximum, minimum or average) and puts every point into a single set. The AllValue
 * mode instead reads every sample and builds one set per curve. AdpAssIdxValEx keeps the reduced
 * modes but builds one set per curve, named by its alias. Every path clears DataSource first and
 * skips values that are NaN or in the proxy's invalid list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DotNetBaseUI;
using TeldaRex.Proxy;
using BELNEZA.DataInterface.DataModel;
using TeldaRex.Unit;
namespace TeldaRex.Method.Adapter
{
    /// <summary>
    /// 使用层位区段的数据加工方式。一个区段上的数据使用一组曲线（索引集合）的值来表示，
    /// 每条曲线的值与一个唯一索引值对应，全部结果放在同一个数据集中
    /// </summary>
    public class AdpAssIdxVal : Interface.IAdpAssembler
    {
        /// <summary>
        /// Chooses how Execute reduces a layer's samples. AllValue switches to AdpByAllValue, and
        /// any mode not listed makes Execute return false.
        /// </summary>
        public RepValMode CalRepValMode;
        /// <summary>
        /// 当前索引的值列表
        /// </summary>
        public List<BELNEZACurveIndex> ValList = null;
        /// <summary>
        /// StartIndex and IndexInterval generate the index series. With 1 and 2 the values are 1,
        /// 3, 5 and so on.
        /// </summary>
        public int StartIndex = 1; //唯一索引值的开始值
        public int IndexInterval = 1; //唯一索引值的间隔
        /// <summary>
        /// true为值对应X轴，无唯一索引，false则为唯一索引对应X轴无值存在
        /// </summary>
        public bool IsValXAxis = true; 
        public AdpAssIdxVal(List<BELNEZACurveIndex> valList, RepValMode calRepValMode, bool isValXAxis = true,int startIndex=1, int indexInterval=1)
        {
            this.ValList = valList;
            this.CalRepValMode = calRepValMode;
            this.StartIndex = startIndex;
            this.IndexInterval = indexInterval;
            this.IsValXAxis = isValXAxis;
        }
        #region IAssembler 成员

        public virtual bool Execute(IChartProxy proxy, UnitDataSource dataSouce)
        {
            // Nothing is cleared on this early return, so earlier DataSource content survives a
            // false result.
            if (dataSouce.LayerList == null || dataSouce.LayerList.Count < 1 || this.ValList == null) return false;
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
                    return this.AdpByAllValue(proxy, dataSouce, this.IsValXAxis);
                default:
                    return false;
            }
            // DataSource is emptied only after the mode check, so an unsupported mode leaves it
            // untouched.
            dataSouce.DataSource.Clear();
            BasDatSet resultSet = new BasDatSet();
            resultSet.Name = "全集";
            dataSouce.DataSource.Add(resultSet);

            List<double> unVaildList = proxy.GetUnVaildList();
            foreach (var item in dataSouce.LayerList)
            {
                // The index restarts for each layer and advances once per curve, even when the
                // value is skipped. It therefore identifies the curve's position in ValList: with
                // StartIndex 1, interval 1 and three curves, the third curve is always index 3.
                int indexVal = this.StartIndex;
                foreach (var jItem in this.ValList)
                {
                    // The curve index objects are shared and mutated. Each one is pointed at the
                    // current layer's well before reading and keeps the last well afterwards.
                    jItem.WellName = jItem.WellName = item.WellCode;
                    double val = proxy.GetRapValueByIndex(item.TopDepth, item.BottomDepth, jItem, readMode);
                    if (double.IsNaN(val) || unVaildList.Contains(val)) { indexVal += this.IndexInterval; continue; }
                    // Depth is the layer midpoint and radius is half its thickness; for example,
                    // top 1000 and bottom 1010 give 1005 and 5. IsValXAxis decides whether the
                    // value or the index takes the X position, and the curve is passed in the
                    // matching axis slot.
                    if (this.IsValXAxis) resultSet.Values.Add(new DataValue((item.TopDepth + item.BottomDepth) / 2,
                        (item.BottomDepth - item.TopDepth) / 2, val, indexVal, item, jItem, null));
                    else resultSet.Values.Add(new DataValue((item.TopDepth + item.BottomDepth) / 2,
                        (item.BottomDepth - item.TopDepth) / 2, indexVal, val, item, null, jItem));
                    indexVal += this.IndexInterval;
                }
            }
            return true;
        }

        public virtual Interface.AdapterType GetAdapterType()
        {
            return Interface.AdapterType.Assembler;
        }
        /// <summary>
        /// The copy receives the same ValList instance rather than a new list, so both adapters
        /// mutate the same curve indexes.
        /// </summary>
        public virtual Interface.IAdapter Copy()
        {
            AdpAssIdxVal adapter = new AdpAssIdxVal(this.ValList, this.CalRepValMode, this.IsValXAxis,this.StartIndex, this.IndexInterval );
            return adapter;
        }
        #endregion

        /// <summary>
        /// Reads every sample in each layer instead of one reduced value, and builds one set per
        /// curve named by its NameAlias.
        /// </summary>
        protected virtual bool AdpByAllValue(IChartProxy proxy, UnitDataSource unitDataSource,bool isValXAxis)
        {
            List<double> unVaildList = proxy.GetUnVaildList();
            int indexVal = this.StartIndex;
            double[] depths = null;
            double[] radius = null;
            double[] values = null;
            unitDataSource.DataSource.Clear();
            //循环分类
            foreach (var item in this.ValList)
            {
                // Here the index restarts per curve and grows only for kept samples across all
                // layers, so it is a running sample number within the curve. With default
                // settings, a curve with 4 valid samples over two layers gets indexes 1 to 4.
                indexVal = this.StartIndex;
                BasDatSet set = new BasDatSet();
                set.Name = item.NameAlias;
                unitDataSource.DataSource.Add(set);
                //循环数据
                foreach (var bItem in unitDataSource.LayerList)
                {
                    item.WellName = bItem.WellCode;
                    // The proxy returns the sample values and fills depths and radius with
                    // per-sample entries, which become each point's depth and radius. A layer that
                    // yields no values contributes nothing.
                    values = proxy.GetValuesByIndex(bItem.TopDepth,bItem.BottomDepth,item,out depths,out radius);
                    if (values == null) continue;
                    for (int i = 0; i < values.Length; i++)
                    {
                        double val = values[i];
                        if (double.IsNaN(val) || unVaildList.Contains(val)) continue;
                        if (isValXAxis) set.Values.Add(new DataValue(depths[i], radius[i], val, indexVal, bItem, item, null));
                        else set.Values.Add(new DataValue(depths[i], radius[i], indexVal, val, bItem, null, item));
                        indexVal += this.IndexInterval;
                    }
                }
            }
            return true;
        }

    }

    /// <summary>
    /// 使用曲线的第二种使用方式，每条曲线的区段数据单独作为一个数据集，
    /// 数据集名称为曲线别名
    /// </summary>
    public class AdpAssIdxValEx : AdpAssIdxVal
    {
        public AdpAssIdxValEx(List<BELNEZACurveIndex> valList, RepValMode calRepValMode, bool isValXAxis = true, int startIndex = 1, int indexInterval = 1)
            : base(valList, calRepValMode, isValXAxis, startIndex, indexInterval)
        {
        }
        #region IAssembler 成员

        /// <summary>
        /// Performs the same reduced read as the base Execute, but AllValue is not handled here and
        /// returns false.
        /// </summary>
        public override bool Execute(IChartProxy proxy, UnitDataSource dataSouce)
        {
            if (dataSouce.LayerList == null || dataSouce.LayerList.Count < 1 || this.ValList == null) return false;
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
                default:
                    return false;
            }
            dataSouce.DataSource.Clear();

            List<double> unVaildList = proxy.GetUnVaildList();
            // Curves form the outer loop, so each curve gets its own set. The index restarts per
            // curve and advances once per layer, even for skipped values, so it identifies the
            // layer's position in LayerList.
            foreach (var item in this.ValList)
            {
                BasDatSet set = new BasDatSet();
                set.Name = item.NameAlias;
                dataSouce.DataSource.Add(set);

                int indexVal = this.StartIndex;
                foreach (var jItem in dataSouce.LayerList)
                {
                    item.WellName = item.WellName = jItem.WellCode;
                    double val = proxy.GetRapValueByIndex(jItem.TopDepth, jItem.BottomDepth, item, readMode);
                    if (double.IsNaN(val) || unVaildList.Contains(val)) { indexVal += this.IndexInterval; continue; }
                    if (this.IsValXAxis) set.Values.Add(new DataValue((jItem.TopDepth + jItem.BottomDepth) / 2,
                        (jItem.BottomDepth - jItem.TopDepth) / 2, val, indexVal, jItem, item, null));
                    else set.Values.Add(new DataValue((jItem.TopDepth + jItem.BottomDepth) / 2,
                        (jItem.BottomDepth - jItem.TopDepth) / 2, indexVal, val, jItem, null, item));
                    indexVal += this.IndexInterval;
                }

            }
            return true;
        }
        #endregion
    }


}
