using System.Drawing;

using System.Drawing.Drawing2D;
using BELNEZA.DrawLibrary;

namespace TeldaRex.Method.Interface
{
    /// <summary>
    /// 分类器
    /// </summary>
    public interface IAdpDivider : IAdapter 
    {
        /// <summary>
        /// 取得绘制颜色
        /// </summary>
        Color GetRenderColor(int groupID);

        /// <summary>
        /// 获取绘制符号
        /// </summary>
        DotSymbol GetDotSymbol(int groupID);

        /// <summary>
        /// 获取绘制线条类型
        /// </summary>
        DashStyle GetDashStyle(int groupID);

        /// <summary>
        /// 获得配置信息
        /// </summary>
        int GetConfidence(RenderConfidenceType type);

    }

    public enum RenderConfidenceType
    {
        Color = 1,
        DotSymbol = 2,
        DashStyle = 3,
    }
}
