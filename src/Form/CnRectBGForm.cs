/*
 * Reuses the background editing form with its own window title for a CnRectUnit.
 */
using TeldaRex.Unit.XYUnit;

namespace TeldaRex.Form
{
    /// <summary>
    /// 四方形图背景设置窗体：编辑样本图版副本的背景图形，确定后由调用者以模板应用到各图版
    /// </summary>
    public class CnRectBGForm : BaseBGEditForm
    {
        public CnRectBGForm(CnRectUnit cnRectUnit)
            : base(cnRectUnit)
        {
            this.Text = "四方形图背景设置";
        }
    }
}
