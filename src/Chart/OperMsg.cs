/*
 * Numbers four chart operations: saving or opening a chart, and saving or applying a template.
 */
using BELNEZAChart.Series;
using TeldaRex.Mod;
using TeldaRex.Method;
using TeldaRex.Proxy;
using TeldaRex.Class;

namespace TeldaRex.Chart
{
    public enum OperMsg { SaveChart = 1, OpenChart = 2, SaveTemplate = 3, ApplyTemplate = 4 }
}
