/*
 * Lists four ways to divide data: by well, layer, name or conclusion.
 */
namespace TeldaRex.Method.Adapter
{
    public enum AdpDivMode
    {
        DivByWell = 1,
        DivByLayer = 2,
        DivByName = 3,
        DivByConclusion = 4,
    }
}
