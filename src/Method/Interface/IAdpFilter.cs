using System.Runtime.Serialization;

namespace TeldaRex.Method.Interface
{
    /// <summary>
    /// 过滤器：按条件剔除数据集中的数据值，随模板序列化保存
    /// </summary>
    public interface IAdpFilter : IAdapter, ISerializable
    {
    }
}
