/*
 * Turns raw curve data into values for the charts. It groups layers into per-well lists and reads
 * depth-indexed curves to get the largest or smallest sample in a depth window, the value at one
 * depth, or a value over a depth range. The two scaled lookups share the same handling. A curve
 * not found by exact name is looked for again by a case-insensitive name match. The invalid-data
 * marker held in m_defUnVaildValue becomes NaN before scaling. The Ex variants wrap these two and
 * map NaN to 0.
 */
using System;
using System.Collections.Generic;
using DotNetBaseUI;
using BELNEZA.DataInterface;
using BELNEZA.DataInterface.DataModel;

namespace TeldaRex.Proxy
{
    /// <summary>
    ///数据转化
    /// </summary>
    public class DataConverter
    {
        /// <summary>
        /// Read once when the instance is built, so a later change to the shared marker is not seen
        /// here. Lookups compare their raw result against it with exact equality.
        /// </summary>
        private double m_defUnVaildValue = UnValidDatMng.getInstance().DefUnValidData;

        /// <summary>
        /// 根据井把多口井放到字典里
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public Dictionary<string, List<BaseLayer>> GroupByWell(List<BaseLayer> source)
        {
            // Keys are well codes compared by the dictionary's default case-sensitive comparer.
            // Each list keeps input order, and an empty source gives an empty dictionary.
            Dictionary<string, List<BaseLayer>> dicSource = new Dictionary<string, List<BaseLayer>>();
            foreach (BaseLayer item in source)
            {
                if (!dicSource.ContainsKey(item.WellCode))
                {
                    dicSource.Add(item.WellCode, new List<BaseLayer>());
                }
                List<BaseLayer> curList = dicSource[item.WellCode];
                curList.Add(item);

            }
            return dicSource;
        }

        /// <summary>
        /// 获取最大值曲线及值
        /// </summary>
        /// <param name="curveName">曲线名</param>
        /// <param name="curveList">曲线的集合</param>
        /// <param name="topDepth">起始深度</param>
        /// <param name="bottomDepth">截止深度</param>
        /// <param name="repDepth">代表深度</param>
        /// <param name="repValue">代表深度的代表值</param>
        /// <returns></returns>
        public bool GetCrvMaxValDep(string curveName, ICurveList curveList, double topDepth, double bottomDepth, out double repDepth, out double repValue)
        {
            // Out parameters must be set on every path, so a false return leaves depth 0 and value
            // double.MinValue.
            repDepth = 0;
            repValue = double.MinValue;

            if (curveList == null) { return false; }

            ICurve curCurve = curveList.getCurve(curveName);
            if (curCurve == null) { return false; }

            int curRepDepIndex = 0;
            double curveStartDepth = curCurve.getStartDepth();
            double curveStopDepth = curCurve.getStopDepth();
            double curveInterval = curCurve.getInterval();
            double[] curveData = curCurve.getData() as double[];
            if (curveData == null) { return false; }

            // Sample i sits at start + i*interval. Ceiling picks the first sample at or below
            // topDepth, and floor picks the last one at or above bottomDepth capped at the stop
            // depth. Example: start 1000, interval 0.5, top 1000.3 and bottom 1001.2 give indices
            // ceil(0.6)=1 and floor(2.4)=2, which are depths 1000.5 and 1001.0.
            int curTopInd = (int)Math.Ceiling((topDepth - curveStartDepth) / curveInterval);
            int curBottomInd = (int)Math.Floor((Math.Min(bottomDepth, curveStopDepth) - curveStartDepth) / curveInterval);
            // Indices are clamped to the array. A window ending above the curve start, or starting
            // past the last sample, returns false.
            curTopInd = curTopInd < 0 ? 0 : curTopInd;
            curBottomInd = curBottomInd > curveData.Length - 1 ? curveData.Length - 1 : curBottomInd;
            if (curBottomInd < 0 || curTopInd > curveData.Length - 1) { return false; }

            // The scan starts from the top sample, and strict greater-than keeps the shallowest of
            // equal maxima.
            repValue = curveData[curTopInd];
            curRepDepIndex = curTopInd;
            for (int i = curTopInd; i <= curBottomInd; i++)
            {
                if (curveData[i] > repValue)
                {
                    repValue = curveData[i];
                    curRepDepIndex = i;
                }
            }
            // Depth is rebuilt from the index: index 2 with start 1000 and interval 0.5 gives
            // 1001.0.
            repDepth = curveStartDepth + curveInterval * curRepDepIndex;
            return true;
        }

        /// <summary>
        /// 获取最小值曲线及值
        /// </summary>
        /// <param name="curveName">曲线名</param>
        /// <param name="curveList">曲线的集合</param>
        /// <param name="topDepth">起始深度</param>
        /// <param name="bottomDepth">截止深度</param>
        /// <param name="repDepth">代表深度</param>
        /// <param name="repValue">代表深度的代表值</param>
        /// <returns></returns>
        public bool GetCrvMinValDep(string curveName, ICurveList curveList, double topDepth, double bottomDepth, out double repDepth, out double repValue)
        {
            // Same window and index arithmetic as GetCrvMaxValDep; only the scan comparison
            // differs.
            repDepth = 0;
            repValue = double.MinValue;

            if (curveList == null) { return false; }

            ICurve curCurve = curveList.getCurve(curveName);
            if (curCurve == null) { return false; }

            int curRepDepIndex = 0;
            double curveStartDepth = curCurve.getStartDepth();
            double curveStopDepth = curCurve.getStopDepth();
            double curveInterval = curCurve.getInterval();
            double[] curveData = curCurve.getData() as double[];
            if (curveData == null) { return false; }

            int curTopInd = (int)Math.Ceiling((topDepth - curveStartDepth) / curveInterval);
            int curBottomInd = (int)Math.Floor((Math.Min(bottomDepth, curveStopDepth) - curveStartDepth) / curveInterval);
            curTopInd = curTopInd < 0 ? 0 : curTopInd;
            curBottomInd = curBottomInd > curveData.Length - 1 ? curveData.Length - 1 : curBottomInd;
            if (curBottomInd < 0 || curTopInd > curveData.Length - 1) { return false; }

            repValue = curveData[curTopInd];
            curRepDepIndex = curTopInd;
            for (int i = curTopInd; i <= curBottomInd; i++)
            {
                // Strict less-than keeps the shallowest of equal minima.
                if (curveData[i] < repValue)
                {
                    repValue = curveData[i];
                    curRepDepIndex = i;
                }
            }
            repDepth = curveStartDepth + curveInterval * curRepDepIndex;
            return true;
        }

        /// <summary>
        /// 通过深度、曲线名称获得曲线值
        /// </summary>
        /// <param name="depth">深度</param>
        /// <param name="curveName">曲线名称</param>
        /// <param name="curveList"></param>
        /// <param name="scale"></param>
        /// <returns></returns>
        public double GetValByDepth(double depth, string curveName, ICurveList curveList, double scale = 1)
        {
            // NaN means no value here; GetValByDepthEx turns it into 0.
            if (curveList == null) { return double.NaN; }

            ICurve curCurve = curveList.getCurve(curveName);
            // Fallback: every curve name is scanned and the first case-insensitive match that
            // yields a curve is used, so "gr" can find "GR".
            if (curCurve == null)
            {
                List<string> lstCruveName = curveList.getAllCurveNameList();
                foreach (string findCurveName in lstCruveName)
                {
                    if (!curveName.Equals(findCurveName, StringComparison.OrdinalIgnoreCase)) { continue; }
                    curCurve = curveList.getCurve(findCurveName);
                    if (curCurve != null)
                    {
                        double foundValue = curCurve.getValueByDepth(depth);
                        // The marker becomes NaN, and NaN times any scale stays NaN. Example: raw
                        // 12.5 with scale 0.001 returns 0.0125.
                        if (m_defUnVaildValue == foundValue) { foundValue = double.NaN; }
                        return foundValue * scale;
                    }
                }
                return double.NaN;
            }
            else
            {
                double curValue = curCurve.getValueByDepth(depth);
                if (m_defUnVaildValue == curValue) { curValue = double.NaN; }
                return curValue * scale;
            }
        }
        /// <summary>
        /// 通过深度、曲线名称获得曲线值,不能插值则为0
        /// </summary>
        /// <param name="depth">深度</param>
        /// <param name="curveName">曲线名称</param>
        /// <param name="curveList"></param>
        /// <param name="scale"></param>
        /// <returns></returns>
        public double GetValByDepthEx(double depth, string curveName, ICurveList curveList, double scale = 1)
        {
            double repValue = this.GetValByDepth(depth, curveName, curveList, scale);
            // A null list, a missing curve, the invalid marker and a real zero all come back as 0.
            if (Double.IsNaN(repValue)) return 0;
            return repValue;
        }
        /// <summary>
        /// 通过深度范围、曲线名获得曲线平均值
        /// </summary>
        /// <param name="top"></param>
        /// <param name="bottom"></param>
        /// <param name="curveList"></param>
        /// <param name="curveName"></param>
        /// <param name="scale"></param>  
        /// <returns></returns>
        public double GetAveValByRange(double top, double bottom, ICurveList curveList, string curveName, double scale = 1)
        {
            if (curveList == null) { return double.NaN; }

            ICurve curCurve = curveList.getCurve(curveName);
            // Same case-insensitive fallback as GetValByDepth, but it stops at the first match and
            // shares the single read below.
            if (curCurve == null)
            {
                List<string> lstCruveName = curveList.getAllCurveNameList();
                foreach (string findCurveName in lstCruveName)
                {
                    if (!curveName.Equals(findCurveName, StringComparison.OrdinalIgnoreCase)) { continue; }
                    curCurve = curveList.getCurve(findCurveName);
                    if (curCurve != null) { break; }
                }
                if (curCurve == null) { return double.NaN; }
            }

            // The range value comes from the curve's own getValueByRange; only the marker check
            // and scaling happen here.
            double curValue = curCurve.getValueByRange(top, bottom);
            if (m_defUnVaildValue == curValue) { curValue = double.NaN; }
            return curValue * scale;
        }
        /// <summary>
        /// 通过深度范围、曲线名获得曲线平均值,不能插值则为0
        /// </summary>
        /// <param name="top"></param>
        /// <param name="bottom"></param>
        /// <param name="curveList"></param>
        /// <param name="curveName"></param>
        /// <param name="scale"></param>  
        /// <returns></returns>
        public double GetAveValByRangeEx(double top, double bottom, ICurveList curveList, string curveName, double scale = 1)
        {
            double repValue = this.GetAveValByRange(top, bottom, curveList, curveName, scale);
            // NaN from any failure path becomes 0.
            if (Double.IsNaN(repValue)) return 0;
            return repValue;
        }
    }
}
