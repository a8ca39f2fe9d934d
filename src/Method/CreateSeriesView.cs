/*
 * Describes a factory that builds a BaseElemView from a name, a list of group IDs and a list of
 * dividers.
 */
using System.Collections.Generic;

using BELNEZAChart.Series;
using TeldaRex.Proxy;
using TeldaRex.Method.Interface;

namespace TeldaRex.Method
{
    public delegate BaseElemView CreateSeriesView(string name, List<int> groupIDList, List<IAdpDivider> dividerList);
}
