/*
 * Builds one depth-versus-value point set for charting from the layers in a UnitDataSource.
 * Execute replaces the data source contents with that set, walks the layers grouped by well, reads
 * the index series over each layer's depth span clipped to the limit fields, and records the value
 * and depth extremes it sees. DataRange2Limit then turns the recorded depth extremes into the
 * limits used by a later Execute. Copy carries the axis choice, the extremes and the limits into a
 * new instance.
 */
using System.Collections.Generic;
using BELNEZA.DataInterface;
using BELNEZA.DataInterface.DataModel;
using TeldaRex.Method.Interface;
using TeldaRex.Proxy;
using DotNetBaseUI;

namespace TeldaRex.Method.Adapter
{
	/// <summary>
	/// 装配者-深度值
	/// </summary>
	public class AdpAssDepVal : IAdpAssembler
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
		/// 最小深度
		/// </summary>
		public double OutMinDepth = double.MaxValue;

		/// <summary>
		/// 最大深度
		/// </summary>
		public double OutMaxDepth = double.MinValue;

		/// <summary>
		/// 限定最小深度
		/// </summary>
		public double LimitMinDepth = double.MinValue;

		/// <summary>
		/// 限定最大深度
		/// </summary>
		public double LimitMaxDepth = double.MaxValue;

		/// <param name="isXValueAxis">是否X值(重要值)为数值坐标</param>
		public AdpAssDepVal(bool isXValueAxis)
		{
			this.IsXValueAxis = isXValueAxis;
		}

		/// <summary>
		/// 装配 深度-值
		/// </summary>
		/// <param name="proxy"></param>
		/// <param name="dataSouce"></param>
		/// <returns></returns>
		public virtual bool Execute(IChartProxy proxy, UnitDataSource dataSouce)
		{
			// With no layers it returns false and leaves DataSource untouched; otherwise any
			// earlier sets are discarded.
			if (dataSouce.LayerList == null || dataSouce.LayerList.Count < 1) return false;
			dataSouce.DataSource.Clear();

			var srcset = new BasDatSet();
			srcset.Name = "全集";
			dataSouce.DataSource.Add(srcset);

			var depthList = new List<double>();
			var radiusList = new List<double>();
			var valueList = new List<double>();
			//以井为基础检索 所有相关曲线检索曲线
			var conv = new DataConverter();
			var welllayermap = conv.GroupByWell(dataSouce.LayerList);
			foreach (var wl in welllayermap)
			{
				foreach (var la in wl.Value)
				{
					depthList.Clear();
					radiusList.Clear();
					valueList.Clear();
					// Clips the layer span to the limits: start is the larger of LimitMinDepth and
					// TopDepth, end the smaller of LimitMaxDepth and BottomDepth; a layer
					// 1200–1300 with limits 1250 and 2000 gives 1250–1300, and a layer wholly
					// outside the limits leaves end at or below start and is skipped.
					var refrValZone = LimitMinDepth < la.TopDepth ? la.TopDepth : LimitMinDepth;//参考值区间
					var refrDepZone = LimitMaxDepth > la.BottomDepth ? la.BottomDepth : LimitMaxDepth;
					if (refrDepZone <= refrValZone) continue;

					if (!IsXValueAxis)
					{
						// The shared YIndex is pointed at the current well before the read, so
						// every point added holds the same index object, whose WellName ends as
						// the last well read.
						dataSouce.YIndex.WellName = wl.Key;
						proxy.GetValueByIndex(refrValZone, refrDepZone, dataSouce.YIndex, depthList, radiusList, valueList);
						for (var i = 0; i < depthList.Count; i++)
						{
							// Invalid samples are dropped before they can move the extremes, which
							// start inverted and are never reset here, so they widen across
							// repeated calls; this branch puts depth on X and the value on Y.
							if (UnValidDatMng.isUnVaildValue(valueList[i])) continue; 
							if (OutMinValue > valueList[i]) OutMinValue = valueList[i];
							if (OutMaxValue < valueList[i]) OutMaxValue = valueList[i];
							if (OutMinDepth > depthList[i]) OutMinDepth = depthList[i];
							if (OutMaxDepth < depthList[i]) OutMaxDepth = depthList[i];

							srcset.Values.Add(new DataValue(
								depth: depthList[i],
								radius: radiusList[i],
								xVal: depthList[i],
								yVal: valueList[i],
								sourceLayer: la,
								xIndex: null,
								yIndex: dataSouce.YIndex));
						}
					}
					else
					{
						dataSouce.XIndex.WellName = wl.Key;
						proxy.GetValueByIndex(refrValZone, refrDepZone, dataSouce.XIndex, depthList, radiusList, valueList);
						for (var i = 0; i < depthList.Count; i++)
						{
							// Mirror of the branch above with the value on X and depth on Y, read
							// through XIndex.
							if (UnValidDatMng.isUnVaildValue(valueList[i])) continue; 
							if (OutMinValue > valueList[i]) OutMinValue = valueList[i];
							if (OutMaxValue < valueList[i]) OutMaxValue = valueList[i];
							if (OutMinDepth > depthList[i]) OutMinDepth = depthList[i];
							if (OutMaxDepth < depthList[i]) OutMaxDepth = depthList[i];

							srcset.Values.Add(new DataValue(
								depth: depthList[i],
								radius: radiusList[i],
								xVal: valueList[i],
								yVal: depthList[i],
								sourceLayer: la,
								xIndex: dataSouce.XIndex,
								yIndex: null));
						}
					}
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
			var newAdp = new AdpAssDepVal(this.IsXValueAxis);
			newAdp.OutMaxValue = this.OutMaxValue;
			newAdp.OutMinValue = this.OutMinValue;
			newAdp.OutMaxDepth = this.OutMaxDepth;
			newAdp.OutMinDepth = this.OutMinDepth;
			newAdp.LimitMaxDepth = this.LimitMaxDepth;
			newAdp.LimitMinDepth = this.LimitMinDepth;
			return newAdp;
		}

		/// <summary>
		/// 最值转限定范围
		/// </summary>
		/// <param name="scale">放大量</param>
		/// <returns></returns>
		public bool DataRange2Limit(double scale = 0)
		{
			// Widens the recorded depth range by a fraction: with OutMinDepth 1000, OutMaxDepth
			// 2000 and scale 0.1 the limits become 900 and 2200; scale 0 copies the extremes as
			// they are.
			LimitMinDepth = (1 - scale) * OutMinDepth;
			LimitMaxDepth = (1 + scale) * OutMaxDepth;
			return true;
		}

	}
}
