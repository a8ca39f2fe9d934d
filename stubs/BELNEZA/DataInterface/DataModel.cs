// Stand-in for the maker's data-interface library (BELNEZA.DataInterface.DataModel): the curve, range and point list interfaces and the mark wrapper.
using System;
using System.Collections.Generic;
using System.Data;

namespace BELNEZA.DataInterface.DataModel
{
    /// <summary>
    /// 按深度等间隔采样的曲线
    /// </summary>
    public interface ICurve
    {
        double getStartDepth();
        double getStopDepth();
        double getInterval();
        /// <summary>采样值（double[]）</summary>
        object getData();
        /// <summary>深度处的值（相邻采样线性插值），取不到时为缺省无效值</summary>
        double getValueByDepth(double depth);
        /// <summary>mode 为 0 时取最近采样点的值，否则同 getValueByDepth(depth)</summary>
        double getValueByDepth(double depth, int mode);
        /// <summary>深度段内有效采样的平均值，无有效采样时为缺省无效值</summary>
        double getValueByRange(double topDepth, double bottomDepth);
        /// <summary>每个有效采样一行：井列、深度列与曲线值列</summary>
        DataTable getTableData(string tableName, string wellCol, string wellCaption, string depthCol, string depthCaption);
    }

    /// <summary>
    /// 一口井一张曲线表中的曲线
    /// </summary>
    public interface ICurveList
    {
        ICurve getCurve(string name);
        /// <summary>version 小于 0 时取该名的主曲线（第一条）</summary>
        ICurve getCurve(string name, int version);
        List<string> getAllCurveNameList();
    }

    /// <summary>
    /// 层段表：每行有顶深与底深
    /// </summary>
    public interface IRangeList
    {
        DataTable getTable();
        string getTopDepthCol();
        string getBottomDepthCol();
        /// <summary>按行 Guid 改写给出的列</summary>
        bool updateData(Guid id, Dictionary<string, object> values);
        /// <summary>取含该深度的层段（无则取 range 以内最近的层段）的列值</summary>
        bool tryGetValueByDepth(double depth, double range, string name, ref double value);
        bool tryGetStringByDepth(double depth, double range, string name, out string value);
    }

    /// <summary>
    /// 点表中的一点
    /// </summary>
    public interface IPoint
    {
        double getDepth();
        Guid getGuid();
        bool tryGetNumerical(string name, out double value);
        bool tryGetString(string name, out string value);
    }

    /// <summary>
    /// 点表：每行一个深度
    /// </summary>
    public interface IPointList
    {
        DataTable getTable();
        string getDepthCol();
        List<IPoint> getAllPoint();
        /// <summary>深度在 [topDepth, bottomDepth] 内的点</summary>
        List<IPoint> getPointByDepth(double topDepth, double bottomDepth);
        /// <summary>取距该深度 range 以内最近一点的列值</summary>
        bool tryGetValueByDepth(double depth, double range, string name, ref double value);
        bool tryGetStringByDepth(double depth, double range, string name, out string value);
    }
}

namespace BELNEZA.DataInterface.DataModel.Interface.Curve
{
    /// <summary>
    /// 深度不等间隔的曲线：深度与值成对给出
    /// </summary>
    public interface ICurveDep
    {
        void getDepData(out double[] depths, out double[] values);
    }
}

namespace BELNEZA.DataInterface.DataModel.Wrapper
{
    /// <summary>
    /// 标记（分层点）数据：取点的名称列
    /// </summary>
    public class MarkData
    {
        /// <summary>标记名所在的列</summary>
        public const string NameCol = "name";

        public string Name { get; private set; } = "";

        public MarkData(IPoint point)
        {
            BindData(point);
        }

        public bool BindData(IPoint point)
        {
            string name = "";
            bool ok = point != null && point.tryGetString(NameCol, out name);
            Name = name ?? "";
            return ok;
        }
    }
}
