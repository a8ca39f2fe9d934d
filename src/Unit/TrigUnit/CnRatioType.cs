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
