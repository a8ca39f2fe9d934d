/*
 * Transform adapter that collapses, within each data set, all values sharing the same index
 * coordinate into one representative value. The constructor makes exactly one axis the value axis
 * by passing isRepX and its negation to the base class. Execute groups each set's values by the
 * other axis, keeping groups in order of first appearance, and reduces each group by max, min or
 * average. Any other mode copies the group's first value, and the set's values are replaced in
 * place. Copy rebuilds the adapter from the same settings.
 */
using System.Collections.Generic;
using System.Linq;
using TeldaRex.Unit;
using TeldaRex.Method.Interface;

namespace TeldaRex.Method.Adapter
{
    /// <summary>
    /// 统一索引代表值转换器：数据集中索引相同（非代表值轴上的坐标相同，即同一指标）的数据值，
    /// 合并为一个代表值，即每个分组在每个指标上只保留一个代表值
    /// </summary>
    public class AdpTranXYRepUni : AdpTranXYRep
    {
        /// <summary>
        /// 数据合并方式
        /// </summary>
        public enum AssDataMode
        {
            /// <summary>
            /// 同一索引的数据合并为一个代表值
            /// </summary>
            UnityValue = 1,
        }

        public AssDataMode DataMode = AssDataMode.UnityValue;

        /// <param name="repValMode">代表值方式</param>
        /// <param name="isRepX">true为X轴为值轴（按Y索引合并），false为Y轴为值轴（按X索引合并）</param>
        /// <param name="dataMode">数据合并方式</param>
        public AdpTranXYRepUni(RepValMode repValMode, bool isRepX, AssDataMode dataMode)
            : base(repValMode, isRepX, !isRepX)
        {
            DataMode = dataMode;
        }

        public override bool Execute(TeldaRex.Proxy.IChartProxy proxy, UnitDataSource dataSouce)
        {
            // With neither axis marked as the value axis there is no index to group by, so the
            // data is left as it is and false is returned.
            if (!IsRepXAxis && !IsRepYAxis) return false;
            foreach (BasDatSet basDat in dataSouce.DataSource)
            {
                // A set with zero or one values has nothing to merge.
                if (basDat.Values.Count <= 1) continue;
                List<DataValue> uniValues = new List<DataValue>();
                // 按索引分组，组的顺序为索引首次出现的顺序
                foreach (var idxGroup in basDat.Values.GroupBy(v => IsRepXAxis ? v.YValue : v.XValue))
                {
                    List<DataValue> values = idxGroup.ToList();
                    DataValue repDat = null;
                    switch (CalRepValMode)
                    {
                        case RepValMode.MaxValue:
                            repDat = CalRepValMax(values);
                            break;
                        case RepValMode.MinValue:
                            repDat = CalRepValMin(values);
                            break;
                        case RepValMode.AveValue:
                            repDat = CalRepValAve(values);
                            break;
                        default:
                            repDat = new DataValue(values[0]);
                            break;
                    }
                    // A group whose calculation returns null is dropped from the output.
                    if (repDat == null) continue;
                    // 平均值点没有单一来源层，取组内首个来源层
                    if (repDat.SourceLayer == null) repDat.SourceLayer = values[0].SourceLayer;
                    uniValues.Add(repDat);
                }
                // The list is refilled rather than replaced, so the same Values list object is
                // kept.
                basDat.Values.Clear();
                basDat.Values.AddRange(uniValues);
            }
            return true;
        }

        public override IAdapter Copy()
        {
            return new AdpTranXYRepUni(CalRepValMode, IsRepXAxis, DataMode);
        }
    }
}
