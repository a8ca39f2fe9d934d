/*
 * Defines an element property tab that loads an attached BaseSeries into its controls through
 * UpdateToUI and reads its controls back through UpdateFromUI, and each call returns a bool.
 */
using TeldaRex.Proxy;
using BELNEZAChart.Series;

namespace TeldaRex.Mod.PropertyTabPage
{
    /// <summary>
    /// 元素属性面板，内部属性编辑控件接口，此接口提供统一的方式，
    /// 为元素属性更新编辑控件提供相关属性值
    /// </summary>
    public interface IElemPropTabPage
    {
        bool UpdateToUI(BaseSeries attachSeries);

        bool UpdateFromUI();
    }
}
