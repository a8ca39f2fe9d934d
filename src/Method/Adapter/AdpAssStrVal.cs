/*
 * Builds index-versus-value point sets in which each stratum sample becomes one position on an
 * index axis. Execute first fills four parallel lists with one entry per stratum sample across all
 * layers. It then adds one named set per value index, whose points take that index's reading at
 * each sample depth. Finally it hands the data source to an inner divider and returns that
 * divider's result. IsValXAxis picks the axis that carries the reading, and StartIndex and
 * IndexInterval set the index position.
 */
using DotNetBaseUI;
using System;
using System.Collections.Generic;
using System.Linq;
using BELNEZA.DataInterface;
using BELNEZA.DataInterface.DataModel;
using BELNEZAChart.Series;
using TeldaRex.Method;
using TeldaRex.Method.Interface;
using TeldaRex.Proxy;
using TeldaRex.Unit;


namespace TeldaRex.Method.Adapter
{
	/// <summary>
	/// 装配者-索引值
	/// </summary>
	public class AdpAssStrVal : AdpAssIdxVal, IAdpAssembler
	{
		/// <summary>
		/// 取值匹配距离
		/// </summary>
		public double MatchRange = 10;
		/// <summary>
		/// 地层轴
		/// </summary>
		public BELNEZACurveIndex StrAxis = null;	
		
		/// <summary>
		/// 地层值所在深度
		/// </summary>
		public List<double> DepthList = new List<double>();

		/// <summary>
		/// 地层值所在井径
		/// </summary>
		public List<double> DepRadList = new List<double>();

		/// <summary>
		/// 层值列表
		/// </summary>
		public List<string> StrList = new List<string>();

		/// <summary>
		/// 层列表
		/// </summary>
		public List<BaseLayer> LayerList = new List<BaseLayer>();

		/// <summary>
		/// 内部分级器
		/// </summary>
		protected AdpDivDS AdpDivDatSet = new AdpDivDS();

		/// <param name="strIdx">地层索引指针</param>
		/// <param name="isValXAxis">是否X值(重要值)为数值坐标</param>
		public AdpAssStrVal(
		BELNEZACurveIndex strIdx, List<BELNEZACurveIndex> valList, bool isValXAxis = true,
		int startIndex = 1, int indexInterval = 1)
			: base(valList, RepValMode.AllValue, isValXAxis, startIndex, indexInterval)
		{
			// The inner divider is configured once here and reused by every Execute of this
			// instance.
			AdpDivDatSet.IsAutoName = false;
			this.StrAxis = strIdx;
		}

		/// <summary>
		/// 拷贝
		/// </summary>
		/// <returns></returns>
		public override IAdapter Copy()
		{
			// Only the constructor arguments are carried over; MatchRange keeps its default in the
			// copy and the lists start empty, being refilled on the next Execute.
			var newAdp = new AdpAssStrVal(this.StrAxis, this.ValList, base.IsValXAxis, base.StartIndex, base.IndexInterval);
			return newAdp;
		}

		/// <summary>
		/// 装配数据
		/// </summary>
		/// <param name="proxy"></param>
		/// <param name="dataSouce"></param>
		/// <returns></returns>
		public override bool Execute(IChartProxy proxy, UnitDataSource dataSouce)
		{
			//基础信息
			if (dataSouce.LayerList == null || dataSouce.LayerList.Count < 1
				|| ValList == null || StrAxis == null) return false;

			//装配地层轴
			AssStrAxis(proxy, dataSouce);

			//装配多个值
			var conv = new DataConverter();
			var welllayermap = conv.GroupByWell(dataSouce.LayerList);
			// DataSource is not cleared here, so one new set per value index is appended after
			// whatever it already holds.
			foreach (var vai in ValList)
			{
				if (IsValXAxis)
					AssXValue(proxy, dataSouce, welllayermap, vai);
				else
					AssYValue(proxy, dataSouce, welllayermap, vai);
			}
			// The divider runs after all sets are built, so it sees the set of every value index.
			return AdpDivDatSet.Execute(proxy, dataSouce);//使用内部分级器进行分级
		}


		/// <summary>
		/// 装配地层轴
		/// </summary>
		/// <param name="proxy"></param>
		/// <param name="dataSouce"></param>
		/// <returns></returns>
		protected virtual bool AssStrAxis(IChartProxy proxy, UnitDataSource dataSouce)
		{
			//涉及的层 遍历所有的地层值
			var depthListEx = new List<double>();
			var radiusListEx = new List<double>();
			var valueListEx = new List<string>();
			// The four lists are cleared together and filled in step so that index i in DepthList,
			// DepRadList, StrList and LayerList describes one stratum sample.
			DepthList.Clear();
			DepRadList.Clear();
			StrList.Clear();
			LayerList.Clear();
			foreach (var la in dataSouce.LayerList)
			{
				depthListEx.Clear();
				radiusListEx.Clear();
				valueListEx.Clear();
				// StrAxis is retargeted to each layer's well code, so layers of different wells
				// each read their own stratum series.
				StrAxis.WellName = la.WellCode;

				// A layer whose read reports failure contributes nothing, which keeps the lists
				// aligned.
				if (!proxy.GetValueByIndex(la.TopDepth, la.BottomDepth, StrAxis, depthListEx, radiusListEx, valueListEx))
					continue;
				DepthList.AddRange(depthListEx);
				DepRadList.AddRange(radiusListEx);
				StrList.AddRange(valueListEx);
				// The layer is added once per depth returned so LayerList stays as long as
				// DepthList.
				foreach (var v in depthListEx)
					LayerList.Add(la);
			}
			return true;
		}

		/// <summary>
		/// 装配X值
		/// </summary>
		/// <param name="proxy"></param>
		/// <param name="dataSouce"></param>
		/// <param name="wellLayerMap"></param>
		/// <param name="valIndex"></param>
		/// <returns></returns>
		protected virtual bool AssXValue(IChartProxy proxy, UnitDataSource dataSouce,
			Dictionary<string, List<BaseLayer>> wellLayerMap, BELNEZACurveIndex valIndex)
		{
			var newSet = new BasDatSet();
			newSet.Name = valIndex.NameAlias;
			dataSouce.DataSource.Add(newSet);

			foreach (var wl in wellLayerMap)
			{
				valIndex.WellName = wl.Key;
				// A table is read as a curve when the proxy reports it as one, otherwise as
				// points; a table that is neither adds nothing for that well.
				if (proxy.CheckTableIsCurve(wl.Key, valIndex.TableName))//曲线分支
				{
					var curveList = proxy.GetCurveList(valIndex.WellName, valIndex.TableName);
					if (curveList == null) continue;
					var curve = curveList.getCurve(valIndex.Name, -1);//主索引寻找
					if (curve == null) continue;

					// The index position comes from the sample's place in the combined list, not
					// within its well: with StartIndex 1 and IndexInterval 1, if well A supplied
					// samples 0–2 and well B samples 3–4, B's points sit at 4 and 5.
					for (var i = 0; i < DepthList.Count; i++)
						if (LayerList[i].WellCode == wl.Key)
						newSet.Values.Add(new DataValue(
							depth: DepthList[i],
							radius: DepRadList[i],
							xVal: curve.getValueByDepth(DepthList[i]),
							yVal: StartIndex + (i * IndexInterval),
							sourceLayer: LayerList[i],
							xIndex: valIndex,
							yIndex: null));
				}
				else if (proxy.CheckTableIsPoint(wl.Key, valIndex.TableName))//点分支
				{
					var pointList = proxy.GetPointList(valIndex.WellName, valIndex.TableName);
					if (pointList == null) continue;
					double val = 0;

					for (var i = 0; i < DepthList.Count; i++)
					{
						// A sample from another well, or one with no point within MatchRange of
						// its depth, is skipped; val is only read after a successful match.
						if (LayerList[i].WellCode != wl.Key || !pointList.tryGetValueByDepth(DepthList[i], MatchRange, valIndex.Name, ref val))
							continue;
						newSet.Values.Add(new DataValue(
							depth: DepthList[i],
							radius: DepRadList[i],
							xVal: val,
							yVal: StartIndex + (i * IndexInterval),
							sourceLayer: LayerList[i],
							xIndex: valIndex,
							yIndex: null));
					}
				}
			}
			return true;
		}

		/// <summary>
		/// 装配Y值
		/// </summary>
		/// <param name="proxy"></param>
		/// <param name="dataSouce"></param>
		/// <param name="wellLayerMap"></param>
		/// <param name="valIndex"></param>
		/// <returns></returns>
		protected virtual bool AssYValue(IChartProxy proxy, UnitDataSource dataSouce,
			Dictionary<string, List<BaseLayer>> wellLayerMap, BELNEZACurveIndex valIndex)
		{
			var newSet = new BasDatSet();
			newSet.Name = valIndex.NameAlias;
			dataSouce.DataSource.Add(newSet);

			foreach (var wl in wellLayerMap)
			{
				valIndex.WellName = wl.Key;
				if (proxy.CheckTableIsCurve(wl.Key, valIndex.TableName))//曲线分支
				{
					var curveList = proxy.GetCurveList(valIndex.WellName, valIndex.TableName);
					if (curveList == null) continue;
					var curve = curveList.getCurve(valIndex.Name, -1);//主索引寻找
					if (curve == null) continue;

					// Same as the X branch, but the index position goes on X and the curve reading
					// on Y.
					for (var i = 0; i < DepthList.Count; i++)
						if (LayerList[i].WellCode == wl.Key)
						newSet.Values.Add(new DataValue(
							depth: DepthList[i],
							radius: DepRadList[i],
							xVal: StartIndex + (i * IndexInterval),
							yVal: curve.getValueByDepth(DepthList[i]),
							sourceLayer: LayerList[i],
							xIndex: null,
							yIndex: valIndex));
				}
				else if (proxy.CheckTableIsPoint(wl.Key, valIndex.TableName))//点分支
				{
					var pointList = proxy.GetPointList(valIndex.WellName, valIndex.TableName);
					if (pointList == null) continue;
					double val = 0;
					for (var i = 0; i < DepthList.Count; i++)
					{
						if (LayerList[i].WellCode != wl.Key || !pointList.tryGetValueByDepth(DepthList[i], MatchRange, valIndex.Name, ref val))
							continue;
						newSet.Values.Add(new DataValue(
							depth: DepthList[i],
							radius: DepRadList[i],
							xVal: StartIndex + (i * IndexInterval),
							yVal: val,
							sourceLayer: LayerList[i],
							xIndex: null,
							yIndex: valIndex));
					}
				}
			}
			return true;
		}
	}
}
