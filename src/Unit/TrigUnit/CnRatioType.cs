using System.Drawing.Drawing2D;
using BELNEZA.DataInterface;
using BELNEZA.DataInterface.DataModel;
using BELNEZA.DrawLibrary;
using TeldaRex.Class;
using TeldaRex.Proxy;
using System.Windows.Forms;

/*
 *储能比 对比Unit
 */

namespace TeldaRex.Unit.TrigUnit
{
    /// <summary>
    /// 云的类型
    /// </summary>
    public enum CnRatioType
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
