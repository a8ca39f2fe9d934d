/*
 * Rescales each data set so that every selected coordinate becomes its share of that set's total,
 * times ScaleRatio, rounded to Round decimal places; Copy carries all four settings over.
 */
using System;
using TeldaRex.Class;

namespace TeldaRex.Method.Adapter
{
    /// <summary>
    /// 数据归一化适配器,对数据进行归一化
    /// </summary>
    public class AdpTranNormal : TeldaRex.Method.Interface.IAdpTransform
    {
        public AdpTranNormal(bool isTranXVal=false,bool isTranYAxis=true,double scaleRatio=1.0)
        {
            IsTranXVal = isTranXVal;
            IsTranYVal = isTranYAxis;
            ScaleRatio = scaleRatio;
        }

        #region // 成员

        public bool IsTranXVal = true;
        public bool IsTranYVal = true;
        public double ScaleRatio = 1.0;
        // 保留小数点
        public int Round = 2;

        #endregion

        #region // IAdpTransform
        public virtual bool Execute(TeldaRex.Proxy.IChartProxy proxy, UnitDataSource dataSouce)
        {
            // Returns false when neither axis is selected. Both sums are taken before any value
            // changes, so each value is divided by the original total. Example: Y values 1 and 3
            // with ScaleRatio 100 become 25 and 75. A zero sum sets every value to 0, and negative
            // values can push shares outside 0..1.
            if (!IsTranXVal && !IsTranYVal) return false;
            double xSum = 0.0;
            double ySum = 0.0;
            foreach (BasDatSet basDat in dataSouce.DataSource)
            {
                xSum = 0.0;
                ySum = 0.0;
                // 统计X和
                foreach (DataValue datVal in basDat.Values)
                {
                    xSum += datVal.XValue;
                    ySum += datVal.YValue;
                }
                // 计算归一化
                foreach (DataValue datVal in basDat.Values)
                {
                    if (IsTranXVal)
                        datVal.XValue = xSum == 0 ? 0.0 : Math.Round(datVal.XValue * ScaleRatio / xSum, Round);
                    if (IsTranYVal)
                        datVal.YValue = ySum == 0 ? 0.0 : Math.Round(datVal.YValue * ScaleRatio / ySum, Round);
                }
            }
            return true;
        }

        public virtual TeldaRex.Method.Interface.IAdapter Copy()
        {
            AdpTranNormal tran = new AdpTranNormal(this.IsTranXVal,this.IsTranYVal, this.ScaleRatio);
            tran.Round = this.Round;
            return tran;
        }

        public TeldaRex.Method.Interface.AdapterType GetAdapterType()
        {
            return TeldaRex.Method.Interface.AdapterType.Transform;
        }

        #endregion
    }
}
