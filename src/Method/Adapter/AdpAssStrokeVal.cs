/*
 * Builds a point set that pairs a well's main series with the offset of the StrokeIndex readings
 * from their first reading. For each well, Execute reads both series from StartOATime onward. It
 * keeps samples until a StrokeIndex reading passes the first reading plus StrokeRange, and
 * attributes all points to the well's first layer.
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
	/// 装配者-无时间无深度的X-Value
	/// </summary>
	public class AdpAssStrokeVal : IAdpAssembler
	{
		/// <summary>
		/// 是否X值为数值坐标
		/// </summary>
		public bool IsXValueAxis = true;

		/// <summary>
		/// 开始时间
		/// </summary>
		public double StartOATime = double.MinValue;

		/// <summary>
		/// 钻时套管区段
		/// </summary>
		public double StrokeRange = 5000;

		/// <param name="isXValueAxis">是否X值(重要值)为数值坐标</param>
		public AdpAssStrokeVal(bool isXValueAxis)
		{
			this.IsXValueAxis = isXValueAxis;
		}

		/// <summary>
		/// 栓钻深
		/// </summary>
		public BELNEZACurveIndex StrokeIndex = new BELNEZACurveIndex();

		/// <summary>
		/// 装配 时间-值
		/// </summary>
		/// <param name="proxy"></param>
		/// <param name="dataSouce"></param>
		/// <returns></returns>
		public virtual bool Execute(IChartProxy proxy, UnitDataSource dataSouce)
		{
			if (dataSouce.LayerList == null || dataSouce.LayerList.Count < 1) return false;
			dataSouce.DataSource.Clear();

			var srcset = new BasDatSet();
			srcset.Name = "全集";
			dataSouce.DataSource.Add(srcset);

			var timeList = new List<double>();
			var depthList = new List<double>();
			var digDepList = new List<double>();
			var valueList = new List<double>();
			var conv = new DataConverter();
			var welllayermap = conv.GroupByWell(dataSouce.LayerList);
			foreach (var wl in welllayermap)
			{
				foreach (var la in wl.Value)
				{
					timeList.Clear();
					depthList.Clear();
					digDepList.Clear();
					valueList.Clear();

					StrokeIndex.WellName = wl.Key;
					// A well with no StrokeIndex readings from StartOATime onward is skipped.
					proxy.AskRealTimeDataByIndexEx(StartOATime, double.MaxValue, StrokeIndex, depthList, valueList);
					if (valueList.Count < 1)//无时间套管深度直接跳过
						continue;

					// The first reading anchors the window: with a first reading of 12000 and
					// StrokeRange 5000, samples stop once a reading exceeds 17000, and the plotted
					// offsets run from 0.
					var startStroke = valueList[0];//起始钻时套管
					var endStroke = startStroke + StrokeRange;//截至钻时套管

					if(!IsXValueAxis)
					{
						dataSouce.YIndex.WellName = wl.Key;
						proxy.AskRealTimeDataByIndexEx(StartOATime, double.MaxValue, dataSouce.YIndex, timeList, digDepList);

						// The two series are paired by position, and the loop stops at the end of
						// the shorter one.
						for (var i = 0; i < digDepList.Count && i < valueList.Count; i++)
						{
							if (UnValidDatMng.isUnVaildValue(digDepList[i])) continue; 
							// An invalid main value skips only that sample, while a reading past
							// the window ends the loop for the well.
							if (valueList[i] > endStroke) break;//已经遍历完合理钻时套管

							srcset.Values.Add(new DataValue(
								depth: timeList[i],
								radius: 0,
								xVal: valueList[i] - startStroke,
								yVal: digDepList[i],
								sourceLayer: la,
								xIndex: null,
								yIndex: dataSouce.YIndex));
						}
					}
					else
					{
						dataSouce.XIndex.WellName = wl.Key;
						proxy.AskRealTimeDataByIndexEx(StartOATime, double.MaxValue, dataSouce.XIndex, timeList, digDepList);

						for (var i = 0; i < digDepList.Count && i < valueList.Count; i++)
						{
							if (UnValidDatMng.isUnVaildValue(digDepList[i])) continue;
							if (valueList[i] > endStroke) break;//已经遍历完合理钻时套管

							srcset.Values.Add(new DataValue(
								depth: timeList[i],
								radius: 0,
								xVal: digDepList[i],
								yVal: valueList[i] - startStroke,
								sourceLayer: la,
								xIndex: dataSouce.XIndex,
								yIndex: null));
						}
					}
					// Leaving after the first layer means each well is read once and its points
					// name only that layer as their source.
					break;//数据按井获取，每口井只装配一次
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
			var newAdp = new AdpAssStrokeVal(this.IsXValueAxis);
			newAdp.StartOATime = this.StartOATime;
			newAdp.StrokeRange = this.StrokeRange;
			// The new instance keeps its own StrokeIndex object, filled from this one through its
			// Copy method.
			newAdp.StrokeIndex.Copy(StrokeIndex);
			return newAdp;
		}
	}
}
