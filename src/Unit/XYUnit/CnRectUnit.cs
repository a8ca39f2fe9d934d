using DotNetBaseUI.GlobalTools;
using System.Drawing.Drawing2D;
using TGS.Algorithm.Tools;
using TGS.DataInterface;
using TGS.DataInterface.DataModel;
using TGS.DrawLibrary;
using TeldaRex.Class;
using TeldaRex.Enum;
using TeldaRex.Proxy;
using TeldaRex.Struct;
using TeldaRex.UI.Forms.HelpForms;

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
