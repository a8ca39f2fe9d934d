using BELNEZAChart.Series;
using TeldaRex.Proxy;

namespace TeldaRex.Method.Interface
{
    /// <summary>
    /// 数据源适配器
    /// </summary>
    public interface IAdapter
    {
        bool Execute(IChartProxy proxy, UnitDataSource dataSouce);
        
        /// <summary>
        /// 获取适配器的类型
        /// </summary>
        AdapterType GetAdapterType();

        /// <summary>
        /// 源适配器克隆
        /// </summary>
        IAdapter Copy();
    }
}
