namespace TeldaRex.Class
{
    /// <summary>
    /// 层类型
    /// </summary>
    public enum LayerType
    {
        Unknow,

        Oil,                //油层
        Gas,                //气层
        Water,              //水层
        Dry,                //干层
    }
}
