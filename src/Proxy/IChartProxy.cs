using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using BELNEZA.DataInterface;
using BELNEZA.DataInterface.DataModel;
using BELNEZA.DrawLibrary;
using TeldaRex.Class;
using TeldaRex.Unit;

namespace TeldaRex.Proxy
{
    public interface IChartProxy
    {

        /// <summary>
        /// 获取所有的井号/id
        /// </summary>
        /// <returns>井号/id集合</returns>
        List<string> GetAllWellCodeList();

        /// <summary>
        /// 获取所有的井号/id和井名
        /// </summary>
        /// <returns>井号/id和井名的数组</returns>
        Dictionary<string, string> GetAllWellCodeAndWellName();

        /// <summary>
        /// 获取所有的井名和井号/id
        /// </summary>
        /// <returns>井名和井号/id的数组</returns>
        Dictionary<string, string> GetAllWellNameAndWellCode();

        /// <summary>
        /// 根据井号/id获得井名 wellCode 井号/id
        /// </summary>
        string GetWellNameByCode(string wellCode);
        /// <summary>
        /// 获取区块对应的表索引,用wellList.null来获得公共属性,否则
        /// </summary>
        /// <param name="wellList"></param>
        /// <returns></returns>
        List<BELNEZATableIndex> GetRangeTableIndexs(params string[] wellList);

        /// <summary>
        /// 获取所有的公共区块表,参数可选
        /// </summary>
        /// <param name="wellList">井名列表,如果为Null,返回所有井的所有区块表</param>
        /// <returns>区块表名字和别名的字典</returns>
        Dictionary<string, string> GetRangeTableAliasAndName(params string[] wellList);

        /// <summary>
        /// 获取所有的属性表包括点曲线曲线表别名和表名,参数可选
        /// </summary>
        /// <param name="wellList"></param>
        /// <returns></returns>
        Dictionary<string, string> GetNotCurveTableAliasAndName(params string[] wellList);

        /// <summary>
        /// 获取所有的包含深度列的表,参数可选
        /// </summary>
        /// <returns>所有的深度表字典集合</returns>
        Dictionary<string, string> GetAllDepthTableList(params string[] wellList);

        /// <summary>
        /// 用于导入界面获取所选井的表和与曲线当前单位数据一样字符串列
        /// </summary>
        /// <param name="wellName">井名</param>
        /// <param name="tableName">与曲线当前单位数据一样字符串列的表名</param>
        /// <param name="isOnlyExtraCol">是否只含有相对深度(范围)</param>
        /// <returns>带有字符串列的表字典集合，key:tableName,value:tableAlias</returns>
        Dictionary<string, string> GetImpStrColInfo(string wellName, string tableName, bool isOnlyExtraCol);

        /// <summary>
        /// 取得指定的数据表中无值数据的列
        /// </summary>
        /// <param name="tableName">指定的数据表</param>
        /// <param name="wellNameList">指定的绘图项中的井集合</param>
        /// <returns>返回无值数据的列集合</returns>
        Dictionary<string, string> GetUnValColAliasAndName(string tableName, params string[] wellNameList);

        /// <summary>
        /// 取得指定的数据表中无值数据的列
        /// </summary>
        /// <param name="tableName">指定的数据表</param>
        /// <param name="wellNameList">指定的绘图项中的井集合</param>
        /// <returns>返回无值数据的列集合</returns>
        Dictionary<string, string> GetUnValColAliasAndNameEx(string tableName, params string[] wellNameList);

        /// <summary>
        /// 取得井wellName与表名tableName对应的所有数据
        /// </summary>
        /// <param name="wellName">井名</param>
        /// <param name="tableName">表名</param>
        DataTable GetWellData(string wellName, string tableName);

        /// <summary>
        /// 根据表取出上下深度列名和别名 tableName指定的含有上下深度表
        /// </summary>
        bool GetWellDepthRangeCol(string tableName, out string topDepthCol, out string topDepthAlias, out string bottomDepthCol, out string bottomDepthAlias);

        /// <summary>
        /// 检测一口井的某表是否有效曲线
        /// </summary>
        bool CheckTableIsCurve(string wellName, string tableName);

        /// <summary>
        /// 检测一口井的某表是否有效点属性
        /// </summary>
        bool CheckTableIsPoint(string wellName, string tableName);

        /// <summary>
        /// 检测一口井的某表是否有效区块
        /// </summary>
        bool CheckTableIsRange(string wellName, string tableName);

        /// <summary>
        /// 根据井名,表名,列名获得此列数据的已有版本号
        /// </summary>
        List<int> GetVersionList(string wellName, string tableName, string curveName);

        /// <summary>
        /// 判断井是否存在此TableName
        /// </summary>
        bool CheckWellHasTable(string tableName, params string[] wellNameList);

        /// <summary>
        /// 判断表是否存在此ColName
        /// </summary>
        bool CheckTableHasColName(string tableName, string colName, params string[] wellNameList);

        /// <summary>
        /// 检查表名 判断井是否存在此ColName，在井为空的前提下，直接传入表是否存在此colName
        /// </summary>
        bool CheckTableHasCurveName(string tableName, string colName, params string[] wellNameList);

        /// <summary>
        /// 取得DepthAndValList数据(最新版本)
        /// </summary>
        bool GetDepAndValList(string wellName, string tableName, string Name, int version, out List<double> depthList, out List<double> valList, out List<double> radiusList);

        /// <summary>
        /// 取得DepthAndValList数据(最新版本)
        /// </summary>
        /// <param name="wellName">井名</param>
        /// <param name="tableName">表名</param>
        /// <param name="Name">列名</param>
        /// <param name="depthList">深度</param>
        /// <param name="valList">字符串列</param>
        /// <param name="radiusList">范围列</param>
        bool GetDepAndValList(string wellName, string tableName, string Name, out List<double> depthList, out List<string> valList, out List<double> radiusList);

        /// <summary>
        /// 取得DepthAndValList数据
        /// </summary>
        bool GetDepAndValList(string wellName, string tableName, string Name, int version, double startDepth, double stopDepth, List<double> depthList, List<double> valList, List<double> radiusList);

        /// <summary>
        /// 取得指定井指定表的指定列的字符串列的所有值
        /// </summary>
        /// <param name="wellName">指定的井名</param>
        /// <param name="tableName">指定的表名</param>
        /// <param name="colName">指定的字符串列名</param>
        /// <returns>字符串列对应的集合</returns>
        List<string> GetStrListByCol(string wellName, string tableName, string colName);

        /// <summary>
        /// 取得指定井指定表的指定列的double列的所有值
        /// </summary>
        /// <param name="wellName">指定的井名</param>
        /// <param name="tableName">指定的表名</param>
        /// <param name="colName">指定的double列名</param>
        /// <returns>double列对应的集合</returns>
        List<double> GetDoubleListByCol(string wellName, string tableName, string colName);

        /// <summary>
        /// 根据杯如何表名取得上下深度列名
        /// </summary>
        /// <returns></returns>
        bool GetRangeTopAndBotCol(string tableName, out string topCol, out string bottomCol);

        /// <summary>
        /// 根据垂深TVD取深度MD
        /// </summary>
        double GetMDByTVD(string wellName, double tvd);

        /// <summary>
        /// 取当前列最新版本
        /// </summary>
        int GetNewestVersion(string wellName, string table, string column);

        /// <summary>
        /// 取当前数据库中无效值集合
        /// </summary>
        List<double> GetNotVaildList();

        /// <summary>
        /// 取得曲线的单位（有条件判断）
        /// </summary>
        string GetCurveUnit(BELNEZACurveIndex curIdx);

        /// <summary>
        /// 取得曲线的单位（无条件判断）
        /// </summary>
        string GetCurveUnit(string curveName);

        bool CheckWellHasStrVal(string wellName, string table, string column, string val);

        /// <summary>
        /// 根据类型取值(区块)
        /// </summary>
        double GetValueByType(string wellName, string tableName, string curveName, int version, double topDep, double botDep, RangeJoinMode mode, CurveRapValCalMethod methodMod);

        /// <summary>
        /// 根据名字取得色标列表
        /// </summary>
        List<ColorSign> getColorSignByName(string name);

        /// <summary>
        /// 设置色标名根据list
        /// </summary>
        bool saveColorSignByName(string name, List<ColorSign> clrSignList);

        /// <summary>
        /// 取得所有色标名集合
        /// </summary>
        List<string> getAllColorSignGroupName();

        //--------------------以下为范围调模块

        /// <summary>
        /// 根据父表获得所有的子表集合
        /// </summary>
        Dictionary<string, string> getAllCustomTableByParentName(string tableName);

        Dictionary<string, string> GetCurveTableAliasAndName(params string[] wellList);

        Dictionary<string, string> GetPointTableAliasAndName(params string[] wellList);

        Dictionary<string, string> GetCurveTableNameAndAlias(params string[] wellList);

        Dictionary<string, string> GetPointTableNameAndAlias(params string[] wellList);

        Dictionary<string, string> GetVirtualCurveTableAliasAndName(params string[] wellList);

        Dictionary<string, string> GetVirtualPointTableAliasAndName(params string[] wellList);

        /// <summary>
        /// 取点中对应的深度列
        /// </summary>
        Dictionary<string, string> GetPointDepthCol(string tableName);

        /// <summary>
        /// 取得指定的数据表中无值数据的列
        /// </summary>
        /// <param name="tableName">指定的数据表</param>
        /// <param name="wellNameList">指定的绘图项中的井集合</param>
        /// <returns>返回无值数据的列集合</returns>
        Dictionary<string, string> GetValColAliasAndName(string tableName, params string[] wellNameList);

        /// <summary>
        /// 取得指定的数据表中无值数据的列
        /// </summary>
        /// <param name="tableName">指定的数据表</param>
        /// <param name="wellNameList">指定的绘图项中的井集合</param>
        /// <returns>返回无值数据的列集合</returns>
        Dictionary<string, string> GetValColAliasAndNameEx(string tableName, bool isOnlyExtraCol, params string[] wellNameList);

        /// <summary>
        /// 获取所有的RealTimeTable
        /// </summary>
        /// <returns></returns>
        Dictionary<string, string> GetRealTimeTableInfo();

        /// <summary>
        /// 获取井所有的RealTimeTable
        /// </summary>
        /// <returns></returns>
        Dictionary<string, string> GetRealTimeTableInfo(string wellcode);

        /// <summary>
        /// 根据表名获取在线数据列
        /// </summary>
        Dictionary<string, string> GetRealTimeColumnInfo(string tableName);

        /// <summary>
        /// 根据表名获取在线数据列
        /// </summary>
        Dictionary<string, string> GetRealTimeColumnInfo(string wellcode, string tableName);

        /// <summary>
        /// 计算拼接曲线的数据
        /// </summary>
        bool GetSpellVal(BELNEZACurveIndex flaeIndex, BELNEZACurveIndex mainIndex, List<double> mainDepList, List<double> mainValIdxList, List<double> flaeValIdxList
                         , List<double> mainDepRadList, double rad, List<DepthRange> rangeIdxList, List<double> vailValList);

        /// <summary>
        /// 取一段深度中的某一列的数据
        /// </summary>
        bool GetValueByIndex(double topDepth, double bottomDepth, BELNEZACurveIndex colIndex, List<double> depthList, List<double> depRadList, List<double> valueList);

        /// <summary>
        /// 取一段深度中的某一列的数据
        /// </summary>
        bool GetValueByIndex(double topDepth, double bottomDepth, BELNEZACurveIndex colIndex, List<double> depthList, List<double> depRadList, List<string> valueList);

        /// <summary>
        /// 根据列获取某段时间的数据
        /// </summary>
        bool AskRealTimeDataByIndex(double beginOADate, double endOADate, BELNEZAColumnIndex colIndex, List<double> timeList, List<double> valueList);

        /// <summary>
        /// 根据列获取某段时间和条件的数据
        /// </summary>
        bool AskRealTimeDataByIndex(BELNEZAColumnIndex askColIdx, double askMinVal, double askMaxValue, BELNEZAColumnIndex colIndex, List<double> timeList, List<double> valueList);

        /// <summary>
        /// 根据列获取某段时间的数据（获取时不进行单位转换，需要根据使用者的需求来处理）
        /// </summary>
        bool AskRealTimeDataByIndexEx(double beginOADate, double endOADate, BELNEZAColumnIndex colIndex, List<double> timeList, List<double> valueList);

        /// <summary>
        /// 指定深度范围内的分段计算结果值 获得某口井一段区块内的区块值
        /// </summary>
        double GetRapValueByIndex(double topDepth, double bottomDepth, BELNEZACurveIndex colIndex, RangeJoinMode calMode);

        /// <summary>
        /// 取一段深度中的某一列的数据返回数据串
        /// </summary>
        double[] GetValuesByIndex(double topDepth, double bottomDepth, BELNEZACurveIndex colIndex, out double[] outDepth, out double[] outRadius);



        List<double> GetUnVaildList();

        ICurveList GetCurveList(string wellCode, string curveTableName);

        IRangeList GetRangeList(string wellCode, string rangeTableName);

        bool SaveRangeList(string wellCode, string rangeTableName);

        bool SaveVirtualFitting(string fittingName, string fittingFormula, BELNEZACurveIndex X, BELNEZACurveIndex Y);

        /// <summary>
        /// 图片中心(范围调)需要的井号列名 2015-4-6Add,方便图片中心自变化
        /// </summary>
        string GetNameByChartCtrlType();

        /// <summary>
        /// 通过表名取获得Well_Code 表列名
        /// </summary>
        /// <param name="tableName">表名</param>
        string GetWellCodeCol(string tableName);

        /// <summary>
        /// 通过表名取获得Well_Alias 表列名
        /// </summary>
        /// <param name="tableName">表名</param>
        string GetWellAliasCol(string tableName);

        /// <summary>
        /// 通过表名取获得Guid 表列名
        /// </summary>
        /// <param name="tableName">表名</param>
        string GetGuidCol(string tableName);


        /// <summary>
        /// 根据表的别名取得真实的表名
        /// </summary>
        string GetTableName(string tableAlias);

        /// <summary>
        /// 取得所有的表名和别名的字典集合
        /// </summary>
        Dictionary<string, string> GetTableNameAndAlias();

        /// <summary>
        /// 取得所有的表别名和表名的字典集合
        /// </summary>
        Dictionary<string, string> GetTableAliasAndName();

        /// <summary>
        /// 获得指定表的所有列的字典集合
        /// </summary>
        /// <param name="tableName">指定的表名</param>
        /// <returns></returns>
        Dictionary<string, string> GetColumsNameAndAlias(string tableName);

        /// <summary>
        /// 获得指定表的所有值列的字典集合
        /// </summary>
        /// <param name="tableName">指定的表名</param>
        /// <returns></returns>
        Dictionary<string, string> GetValueColumsNameAndAlias(string tableName);

        /// <summary>
        /// 获得所有井组的字典集合
        /// </summary>
        /// <returns></returns>
        Dictionary<string, List<string>> GetWellGroup();

        /// <summary>
        /// 获取指定表的所有子表字典集合
        /// </summary>
        /// <param name="tableName">指定表名</param>
        /// <returns></returns>
        Dictionary<string, string> GetAllCustomTableByParentName(string tableName);

        //以上为范围调模块所需函数；
        //---------------------------------
        //以下为标签模块所需函数

        /// <summary>
        /// 根据曲线名称取得曲线相关模板数据
        /// </summary>
        /// <param name="logName">曲线名称</param>
        /// <param name="minValue">最小值</param>
        /// <param name="maxValue">最大值</param>
        /// <param name="isLog">是否LOG</param>
        /// <param name="precision">精度</param>
        bool GetLogTemplate(string logName, out double minValue, out double maxValue, out bool isLog, out uint precision);

        /// <summary>
        /// 取得所有的点分层信息
        /// </summary>
        /// <returns></returns>
        List<LayerItem> GetAllMarkItems();

        /// <summary>
        /// 根据wellCode取得pointList 
        /// </summary>
        /// <param name="wellCode">井号/id</param>
        IPointList GetPointList(string wellCode, String pointTableName);

        /// <summary>
        /// 根据分层表查询对应的颜色
        /// </summary>
        /// <param name="markTabName"></param>
        /// <returns></returns>
        Dictionary<string, Color> GetMarkItemColor(string markTabName);

        /// <summary>
        /// 调用接口函数实现反白线数据读取
        /// </summary>
        /// <param name="funcName">接口函数名称</param>
        /// <param name="acResults">多条反白线数据</param>
        /// <returns>返回读取反白线数据的结果，true表示读取成功，false表示读取失败</returns>
        Boolean GetAntiCurveData(String funcName, ref List<Dictionary<Double, Double>> acResults);

        /// <summary>
        /// 调用接口函数实现全井眼是垂线读取
        /// </summary>
        /// <param name="funcName">接口函数名函数</param>
        /// <param name="wholeSurvey">全井眼是垂线数据</param>
        /// <param name="activeSurvey">有效井眼是垂线数据</param>
        /// <returns>返回读取垂线数据的结果，true表示读取成功，false表示读取失败</returns>
        Boolean GetVaryingCurvatureData(String funcName, ref Dictionary<Double, Double> wholeSurvey, ref Dictionary<Double, Double> activeSurvey);

        /// <summary>
        /// 调用接口函数实现全井眼是垂线实际井斜和方位读取
        /// </summary>
        /// <param name="funcName">接口函数名函数</param>
        /// <param name="wholeSurvey">全井眼数据</param>
        /// <param name="activeSurvey">活动井眼数据</param>
        /// <returns>返回读取垂线数据的结果，true表示读取成功，false表示读取失败</returns>
        Boolean GetSurveyCurveData(String funcName, ref Dictionary<Double, Double> wholeSurvey, ref Dictionary<Double, Double> activeSurvey);
    }
}
