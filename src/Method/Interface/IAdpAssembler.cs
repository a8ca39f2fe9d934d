namespace TeldaRex.Method.Interface
{
    /// <summary>
    /// 装配器：从数据代理读取数据，装配成单元数据集
    /// </summary>
    public interface IAdpAssembler : IAdapter
    {
    }
}
