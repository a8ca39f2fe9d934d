using System.ComponentModel;

namespace TeldaRex.Class
{
    public enum ExpressionType
    {
        [Description("无")]
        NONE,            // 忽略此项       

        [Description("< X")]
        GTR,             // 大于

        [Description("≤ X")]
        GEQ,             // 大于等于

        [Description("X <")]
        LSS,             // 小于

        [Description("X ≤")]
        LEQ,             // 小于等于

        [Description("X =")]
        EQU,             // 等于

        [Description("X <>")]
        NEQ,             // 不等于

        [Description("< X <")]
        GER_LSS,         // 大于 & 小于

        [Description("≤ X <")]
        GEQ_LSS,         // 大于等于 & 小于
 
        [Description("< X ≤")]
        GER_LEQ,         // 大于  & 小于等于

        [Description("≤ X ≤")]
        GEQ_LEQ,         // 大于等于 & 小于等于

        [Description("包含")]
        LIKE,            // 包含
    }
}
