/*
 * Declares two enums: the three series kinds, and whether a series property shows only display
 * info or also adds base info.
 */
namespace TeldaRex.Class
{
    public enum SeriesType
    {
        groupSeries = 1,

        shapeSeries = 2,

        fittingSeries = 3
    }

    public enum SeriesPropType
    {
        OnlyDispInfo = 1,
        AddBaseInfo = 2
    }
}
