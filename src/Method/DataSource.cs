using System;
using System.Collections.Generic;
using System.Linq;
using DotNetBaseUI;
using BELNEZA.DataInterface.DataModel;
using BELNEZAChart.Series;
using TeldaRex.Method.Interface;

namespace TeldaRex.Method
{
	/// <summary>
	/// 数据值
	/// </summary>
	public class DataValue
	{
		/// <summary>
		/// 深度
		/// </summary>
		public double Depth;
		/// <summary>
		/// 井径
		/// </summary>
		public double Radius;
		/// <summary>
		/// X值
		/// </summary>
		public double XValue;
		/// <summary>
		/// Y值
		/// </summary>
		public double YValue;
		/// <summary>
		/// Z值
		/// </summary>
		public double ZValue;
		/// <summary>
		/// 来源层
		/// </summary>
		public BaseLayer SourceLayer;
		/// <summary>
		/// X索引指针
		/// </summary>
		public BELNEZACurveIndex XIndex;
		/// <summary>
		/// Y索引指针
		/// </summary>
		public BELNEZACurveIndex YIndex;

		/// <param name="depth">深度</param>
		/// <param name="radius">井径</param>
		/// <param name="xVal">X值</param>
		/// <param name="yVal">Y值</param>
		/// <param name="sourceLayer">原始层</param>
		/// <param name="xIndex">X索引指针</param>
		/// <param name="yIndex">Y索引指针</param>
		public DataValue(double depth, double radius, double xVal, double yVal,
			BaseLayer sourceLayer, BELNEZACurveIndex xIndex, BELNEZACurveIndex yIndex) 
		{
			this.Depth = depth;
			this.Radius = radius;
			this.XValue = xVal;
			this.YValue = yVal;
			this.ZValue = 0;
			this.SourceLayer = sourceLayer;
			this.XIndex = xIndex;
			this.YIndex = yIndex;
		}

		public DataValue(DataValue source)
		{
			this.Depth = source.Depth;
			this.Radius = source.Radius;
			this.XValue = source.XValue;
			this.YValue = source.YValue;
			this.ZValue = source.ZValue;
			this.SourceLayer = source.SourceLayer;
			this.XIndex = source.XIndex;
			this.YIndex = source.YIndex;
		}
	}

	/// <summary>
	/// 底层数据集
	/// </summary>
	public class BasDatSet
	{
		/// <summary>
		/// 名称
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// 分段列表
		/// </summary>
		public List<int> GroupIDList = new List<int>();

		/// <summary>
		/// 分级器列表
		/// </summary>
		public List<IAdpDivider> DividerList = new List<IAdpDivider>();
		
		/// <summary>
		/// 数据值列表
		/// </summary>
		public List<DataValue> Values = new List<DataValue>();

		public BaseSeries ToSeries(CreateSeriesView howCreateSeriesView, string nameExt = "")
		{
			var series = new BaseSeries();
			series.Name = Name + nameExt;
			series.Caption = Name + nameExt;
			foreach (var value in Values)
				series.Data.Add(new AxisValue(value.XValue, value.YValue, value.ZValue, value.Depth));
			series.View = howCreateSeriesView(Name, GroupIDList, DividerList);
			series.AttachLegend.LegendSymbolPen = new System.Drawing.Pen(series.View.PenColor);
			series.AttachLegend.LegendSymbolBrush = new System.Drawing.SolidBrush(series.View.PenColor);
			if (series.View is ElemViewDot)
				series.AttachLegend.LegendSymbolType = ((ElemViewDot)series.View).SymbolType;
			return series;
		}
	}

	/// <summary>
	/// 单元数据源
	/// </summary>
	public class UnitDataSource
	{
		/// <summary>
		/// 主值索引
		/// </summary>
		public BELNEZACurveIndex MainCurveIndex = null;
		/// <summary>
		/// 辅助值索引
		/// </summary>
		public BELNEZACurveIndex AssCurveIndex = null;
		/// <summary>
		/// X索引指针
		/// </summary>
		public BELNEZACurveIndex XIndex = null;
		/// <summary>
		/// Y索引指针
		/// </summary>
		public BELNEZACurveIndex YIndex = null;
		/// <summary>
		/// 层列表
		/// </summary>
		public List<BaseLayer> LayerList = null;
		/// <summary>
		/// 数据集列表
		/// </summary>
		public List<BasDatSet> DataSource = new List<BasDatSet>();

		/// <summary>
		/// 构造
		/// </summary>
		/// <param name="layerList">层列表</param>
		public UnitDataSource(List<BaseLayer> layerList, BELNEZACurveIndex xIndex = null, BELNEZACurveIndex yIndex = null)
		{
			this.LayerList = layerList;
			this.XIndex = xIndex;
			this.YIndex = yIndex;
		}

		/// <summary>
		/// 分离成图系列
		/// </summary>
		/// <returns></returns>
		public List<BaseSeries> ToSeries(CreateSeriesView howCreateSeriesView, string nameExt = "")
		{
			var series = new List<BaseSeries>();
			for (var i = 0; i < DataSource.Count; i++)
			{
				var basset = DataSource[i].ToSeries(howCreateSeriesView, nameExt);
				basset.DataID = i;
				series.Add(basset);
			}
			return series;
		}

		/// <summary>
		/// 通过ID获取数据集
		/// </summary>
		/// <param name="dataID"></param>
		/// <returns></returns>
		public BasDatSet AskByID(int dataID)
		{
			if (dataID < 0 || dataID >= DataSource.Count)
				return null;
			return DataSource[dataID];
		}
	}
}
