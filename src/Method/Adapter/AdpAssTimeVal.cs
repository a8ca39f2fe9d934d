/*
 * Builds one time-versus-value point set for charting from the wells of a UnitDataSource's layers.
 * Execute replaces the data source contents with that set, reads the chosen index series for each
 * well within the OADate limits, and records the value and time extremes. DataRange2Limit turns
 * the time extremes into the limits for a later Execute, and Copy carries all of these fields into
 * a new instance.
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
	/// 装配者-时间值
	/// </summary>
	public class AdpAssTimeVal : IAdpAssembler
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
		/// 最小日期OA
		/// </summary>
		public double OutMinOADate = double.MaxValue;

		/// <summary>
		/// 最大日期OA
		/// </summary>
		public double OutMaxOADate = double.MinValue; 

		/// <summary>
		/// 限定最小日期OA
		/// </summary>
		public double LimitMinOADate = double.MinValue;

		/// <summary>
		/// 限定最大日期OA
		/// </summary>
		public double LimitMaxOADate = double.MaxValue;

		/// <param name="isXValueAxis">是否X值(重要值)为数值坐标</param>
		public AdpAssTimeVal(bool isXValueAxis)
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
				foreach (var la in wl.Value)
				{
					timeList.Clear();
					valueList.Clear();

					// Only the first layer of each well is used: the break at the end of this loop
					// means one read per well, and all of its points name that layer as their
					// source.
					if (!IsXValueAxis)
					{
						dataSouce.YIndex.WellName = wl.Key;
						proxy.AskRealTimeDataByIndex(LimitMinOADate, LimitMaxOADate, dataSouce.YIndex, timeList, valueList);
						for (var i = 0; i < timeList.Count; i++)
						{
							// Invalid values are skipped before updating the extremes; the time is
							// stored both in the depth field and on X, with radius fixed at 0.
							if (UnValidDatMng.isUnVaildValue(valueList[i])) continue;
							// The Out fields start inverted and are never reset by Execute, so
							// repeated runs keep widening them.
							if (OutMinValue > valueList[i]) OutMinValue = valueList[i];
							if (OutMaxValue < valueList[i]) OutMaxValue = valueList[i];
							if (OutMinOADate > timeList[i]) OutMinOADate = timeList[i];
							if (OutMaxOADate < timeList[i]) OutMaxOADate = timeList[i];

							srcset.Values.Add(new DataValue(
								depth: timeList[i],
								radius: 0,
								xVal: timeList[i],
								yVal: valueList[i],
								sourceLayer: la,
								xIndex: null,
								yIndex: dataSouce.YIndex));
						}
					}
					else
					{
						dataSouce.XIndex.WellName = wl.Key;
						proxy.AskRealTimeDataByIndex(LimitMinOADate, LimitMaxOADate, dataSouce.XIndex, timeList, valueList);
						for (var i = 0; i < timeList.Count; i++)
						{
							// Mirror of the branch above with the value on X and the time on Y.
							if (UnValidDatMng.isUnVaildValue(valueList[i])) continue;
							if (OutMinValue > valueList[i]) OutMinValue = valueList[i];
							if (OutMaxValue < valueList[i]) OutMaxValue = valueList[i];
							if (OutMinOADate > timeList[i]) OutMinOADate = timeList[i];
							if (OutMaxOADate < timeList[i]) OutMaxOADate = timeList[i];

							srcset.Values.Add(new DataValue(
								depth: timeList[i],
								radius: 0,
								xVal: valueList[i],
								yVal: timeList[i],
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
			var newAdp = new AdpAssTimeVal(this.IsXValueAxis);
			newAdp.OutMaxValue = this.OutMaxValue;
			newAdp.OutMinValue = this.OutMinValue;
			newAdp.OutMaxOADate = this.OutMaxOADate;
			newAdp.OutMinOADate = this.OutMinOADate;
			newAdp.LimitMaxOADate = this.LimitMaxOADate;
			newAdp.LimitMinOADate = this.LimitMinOADate;
			return newAdp;
		}

		/// <summary>
		/// 最值转限定范围
		/// </summary>
		/// <param name="scale">放大量</param>
		/// <returns></returns>
		public bool DataRange2Limit(double scale = 0)
		{
			// The scale multiplies the extremes themselves rather than their span: with
			// OutMinOADate 100, OutMaxOADate 200 and scale 0.1 the limits become 90 and 220.
			LimitMinOADate = (1 - scale) * OutMinOADate;
			LimitMaxOADate = (1 + scale) * OutMaxOADate;
			return true;
		}

	}
}
