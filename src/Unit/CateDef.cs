namespace TeldaRex.Unit
{
    /// <summary>
    /// 单元属性的分类名称
    /// </summary>
    public static class CateDef
    {
        /// <summary>
        /// 只允许在进行模板加载的时候才允许调用的属性
        /// </summary>
        public const string CATE_TEMPLATE = "模板";
    }
}
