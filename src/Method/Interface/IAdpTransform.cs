namespace TeldaRex.Method.Interface
{
    /// <summary>
    /// 转换器：对已装配的数据集中的数据值进行换算
    /// </summary>
    public interface IAdpTransform : IAdapter
    {
    }
}
