/*
 * Numbers six chart view kinds from one to six, from scatter through triangle.
 */
namespace TeldaRex.Class
{
    public enum ChartViewType
    {
        Scatter = 1,
        PolyLine = 2,
        FreqCross = 3,
        Histogram = 4,
        OilGas = 5,
        Triangle = 6,
    }
}
