using System.Drawing.Drawing2D;
using BELNEZA.DataInterface;
using BELNEZA.DataInterface.DataModel;
using BELNEZA.DrawLibrary;
using TeldaRex.Class;
using TeldaRex.Proxy;

/*
 *像元图单元
 */

namespace TeldaRex.Unit.XYUnit
{
    /// <summary>
    /// 像元图类型
    /// </summary>
    public enum PixarType
    {
        /// <summary>
        /// 储能比1 大
        /// </summary>
        Reserval = 1,
        /// <summary>
        /// 储能比2 小
        /// </summary>
        Flair = 2
    }

    /// <summary>
    /// 灰度图类型
    /// </summary>
    public enum CnRectType
    {
        /// <summary>
        /// 储能比1 大
        /// </summary>
        Reserval = 1,
        /// <summary>
        /// 储能比2 小
        /// </summary>
        Flair = 2
    }
}
