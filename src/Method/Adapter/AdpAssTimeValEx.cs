/*
 * Builds a time-versus-value point set like the plain time assembler, but reads through the
 * proxy's Ex query and divides each time by SecondScale before plotting. Execute replaces the data
 * source contents with one set and reads the chosen index once per well within the OADate limits.
 * It tracks only the value extremes. Copy carries the axis choice, the value extremes and the
 * limits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DotNetBaseUI;
using TeldaRex.Method.Interface;
using TeldaRex.Proxy;
using BELNEZA.DataInterface;

namespace TeldaRex.Method.Adapter
{
	/// <summary>
	/// 装配者-(伪)时间值
	/// </summary>
	public class AdpAssTimeValEx : IAdpAssembler
	{
		/// <summary>
		/// 是否X值为数值坐标
		/// </summary>
		public bool IsXValueAxis = true;

		/// <summary>
		/// 最小值
		/// </summary>
		public double OutMinValue = double.MaxValue;

		/// <summary>
		/// 最大值
		/// </summary>
		public double OutMaxValue = double.MinValue;

		/// <summary>
		/// 限定日期OA下限
		/// </summary>
		public double LimitOADateMin = double.MinValue;

		/// <summary>
		/// 限定日期OA上限
		/// </summary>
		public double LimitOADateMax = double.MaxValue;

		/// <summary>
		/// 转换秒单位
		/// </summary>
		public double SecondScale = 60 * 1;

		/// <param name="isXValueAxis">是否X值(重要值)为数值坐标</param>
		public AdpAssTimeValEx(bool isXValueAxis)
		{
			this.IsXValueAxis = isXValueAxis;
		}

		/// <summary>
		/// 装配 时间-值
		/// </summary>
		/// <param name="proxy"></param>
		/// <param name="dataSouce"></param>
		/// <returns></returns>
		public virtual bool Execute(IChartProxy proxy, UnitDataSource dataSouce)
		{
			// With no layers it returns false and leaves DataSource as it was.
			if (dataSouce.LayerList == null || dataSouce.LayerList.Count < 1) return false;
			dataSouce.DataSource.Clear();

			var srcset = new BasDatSet();
			srcset.Name = "全集";
			dataSouce.DataSource.Add(srcset);

			var timeList = new List<double>();
			var valueList = new List<double>();
			//以井为基础检索 所有相关曲线检索曲线
			var conv = new DataConverter();
			var welllayermap = conv.GroupByWell(dataSouce.LayerList);
			foreach (var wl in welllayermap)
			{
				// The break at the end of this loop limits each well to one read, attributed to
				// its first layer.
				foreach (var la in wl.Value)
				{
					timeList.Clear();
					valueList.Clear();

					if (!IsXValueAxis)
					{
						dataSouce.YIndex.WellName = wl.Key;
						proxy.AskRealTimeDataByIndexEx(LimitOADateMin, LimitOADateMax, dataSouce.YIndex, timeList, valueList);
						for (var i = 0; i < timeList.Count; i++)
						{
							// Invalid values are skipped before they reach OutMinValue and
							// OutMaxValue, which are never reset here and so widen across calls.
							if (UnValidDatMng.isUnVaildValue(valueList[i])) continue; 
							if (OutMinValue > valueList[i]) OutMinValue = valueList[i];
							if (OutMaxValue < valueList[i]) OutMaxValue = valueList[i];

							// Time is divided by SecondScale, 60 by default, so a reading of 3600
							// becomes 60; the result goes into the depth field and onto X.
							var secTime = timeList[i] / SecondScale;
							srcset.Values.Add(new DataValue(
								depth: secTime,
								radius: 0,
								xVal: secTime,
								yVal: valueList[i],
								sourceLayer: la,
								xIndex: null,
								yIndex: dataSouce.YIndex));
						}
					}
					else
					{
						dataSouce.XIndex.WellName = wl.Key;
						proxy.AskRealTimeDataByIndexEx(LimitOADateMin, LimitOADateMax, dataSouce.XIndex, timeList, valueList);
						for (var i = 0; i < timeList.Count; i++)
						{
							if (UnValidDatMng.isUnVaildValue(valueList[i])) continue;
							if (OutMinValue > valueList[i]) OutMinValue = valueList[i];
							if (OutMaxValue < valueList[i]) OutMaxValue = valueList[i];

							// The mirrored branch applies the same scaling, with the scaled time
							// on Y.
							var secTime = timeList[i] / SecondScale;
							srcset.Values.Add(new DataValue(
								depth: secTime,
								radius: 0,
								xVal: valueList[i],
								yVal: secTime,
								sourceLayer: la,
								xIndex: dataSouce.XIndex,
								yIndex: null));
						}
					}
					break;
				}
			}
			return true;
		}

		public virtual AdapterType GetAdapterType()
		{
			return AdapterType.Assembler;
		}

		public virtual IAdapter Copy()
		{
			// SecondScale is not copied, so the new instance uses the default of 60.
			var newAdp = new AdpAssTimeValEx(this.IsXValueAxis);
			newAdp.OutMaxValue = this.OutMaxValue;
			newAdp.OutMinValue = this.OutMinValue;
			newAdp.LimitOADateMax = this.LimitOADateMax;
			newAdp.LimitOADateMin = this.LimitOADateMin;
			return newAdp;
		}
	}
}
