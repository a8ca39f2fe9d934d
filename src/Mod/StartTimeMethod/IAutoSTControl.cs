using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TeldaRex.Mod.StartTimeMethod
{
    public interface IAutoSTControl
    {
        /// <summary>
        /// 获取控件
        /// </summary>
        UserControl GetControl();

        /// <summary>
        /// 根据井号获取开始时间
        /// </summary>
        /// <param name="wellCode">传入的井号</param>
        /// <returns>获取到的开始时间</returns>
        List<DateTime> Analy(string wellCode);

        /// <summary>
        /// 显示一个名字
        /// </summary>
        string ToString();

        /// <summary>
        /// 界面初始化函数
        /// </summary>
        /// <returns>初始化成功返回True，否则返回False</returns>
        bool InitControl();
    }
}
