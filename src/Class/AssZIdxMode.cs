namespace TeldaRex.Class
{
    public enum AssZIdxMode
    {
        None = 0,
        Depth = 1,      //深度
        XAxis = 2,      //X轴
        YAxis = 3,      //Y轴
        Other = 4,      //用户自定义
    }
}
