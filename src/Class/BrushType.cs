/*
 * Chooses the fill style: a hatch fill is zero and a solid fill is one.
 */
namespace TeldaRex.Class
{
    public enum BrushType
    {
        HatchBrush = 0,     //剖面线
        SolidBrush = 1,     //实心填充
    }
}
