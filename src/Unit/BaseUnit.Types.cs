using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using TeldaRex.Class;
using TeldaRex.Proxy;

namespace TeldaRex.Unit
{
    /// <summary>
    /// 单元的类型
    /// </summary>
    public enum UnitType
    {
        /// <summary>
        /// 基础单元
        /// </summary>
        BaseUnit = 0,

        /// <summary>
        /// XY坐标系的单元
        /// </summary>
        XY = 1,

        /// <summary>
        /// 像元图
        /// </summary>
        Pixar = 2,

        /// <summary>
        /// 点单元
        /// </summary>
        Point = 3,

        /// <summary>
        /// 趋势线
        /// </summary>
        TrendLine = 4,

        /// <summary>
        /// 堆栈
        /// </summary>
        StackBar = 5,

        /// <summary>
        /// 阶梯图
        /// </summary>
        StepBar = 6,

        /// <summary>
        /// 累计灰度直方图
        /// </summary>
        CnRect = 7,

        /// <summary>
        /// 通用趋势图 Index-Val
        /// </summary>
        IdxVal = 8,

        /// <summary>
        /// 通用趋势图 Depth-Val
        /// </summary>
        DepthVal = 9,

        /// <summary>
        /// 通用趋势图 Time-Val
        /// </summary>
        TimeVal = 10,

        /// <summary>
        /// 通用趋势图 Time-Val-Growth
        /// </summary>
        TimeValEx = 11,

        /// <summary>
        /// 曲线单元
        /// </summary>
        Curve = 12,

        Travell = 13,

        /// <summary>
        /// 曲线单元带肿瘤标记
        /// </summary>
        CurveExtend = 14,

        /// <summary>
        /// 饼图
        /// </summary>
        Triangle = 101,

        /// <summary>
        /// 累计灰度对比图
        /// </summary>
        CnRatio = 102,

        /// <summary>
        /// 关抽循环
        /// </summary>
        PumpOff = 103,

        /// <summary>
        /// 冲程线
        /// </summary>
        Stroke = 104,

        /// <summary>
        /// 雷达图
        /// </summary>
        Radar = 201,

        /// <summary>
        /// 最基本的组合窗体
        /// </summary>
        Assemble = 301,

        /// <summary>
        /// 一丘多井联网分析
        /// </summary>
        OneToAllAss = 302,

        /// <summary>
        /// 单井联网分析
        /// </summary>
        OneToOneAss = 303,

        /// <summary>
        /// 垂直向
        /// </summary>
        VerticalAss = 304,

        /// <summary>
        /// 垂直向Time
        /// </summary>
        VerticalTimeAss = 305,

        /// <summary>
        /// 饼图和像元融合
        /// </summary>
        TrigAndPixar = 310
    }

    /// <summary>
    ///单元的布局方向
    /// </summary>
    public enum UnitLayoutDirect
    {
        /// <summary>
        /// 水平方向
        /// </summary>
        Horizon = 1,
        /// <summary>
        /// 垂直方向
        /// </summary>
        Vertical = 2
    }

    /// <summary>
    /// 图形分组模式
    /// </summary>
    public enum GroupValMode
    {
        /// <summary>
        /// 不分类 Color ItemNone
        /// </summary>
        [Description("不分类")]
        None = 0,

        /// <summary>
        /// //按井名
        /// </summary>
        [Description("井名")]
        Well = 1,

        /// <summary>
        /// 按结论
        /// </summary>
        [Description("结论")]
        Conclution = 2,

        /// <summary>
        /// 井名+深度
        /// </summary>
        [Description("井名+深度")]
        WellAndDepth = 3,

        /// <summary>
        /// 深度+结论
        /// </summary>
        [Description("深度+结论")]
        DepthAndConclution = 4,

        /// <summary>
        /// 井名+结论
        /// </summary>
        [Description("井名+结论")]
        WellAndConclution = 5
    }

    /// <summary>
    /// 代表性值计算方式
    /// </summary>
    public enum RepValMode
    {
        /// <summary>
        /// 取最大值
        /// </summary>
        [Description("最大值")]
        MaxValue = 1,

        /// <summary>
        /// 取最小值
        /// </summary>
        [Description("最小值")]
        MinValue = 2,

        /// <summary>
        /// 取平均值
        /// </summary>
        [Description("平均值")]
        AveValue = 3,

        /// <summary>
        /// 取所有值
        /// </summary>
        [Description("所有值")]
        AllValue = 4
    }

    /// <summary>
    /// 拖拽消息
    /// </summary>
    public delegate bool DragDropCallback(BaseUnit msgUnit, DragEventArgs e);

    /// <summary>
    /// 绘制十字线回调函数
    /// </summary>
    /// <param name="fromUnit">绘制的unit</param>
    public delegate bool DrawCrossLineCallback(BaseUnit fromUnit, Graphics dc, double mouseX, double mouseY);
}
