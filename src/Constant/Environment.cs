/*
 * Holds one shared environment object that loads the chart color and dot-symbol libraries from XML
 * under the application base directory, and exposes fixed config paths, data-file extensions and a
 * default bar color. The private constructor runs once, from the static Instance initializer: it
 * opens both libraries, activates their "IndexGroup", and caches the "ConclusionGroup" and
 * "IndexGroup" groups along with the shared dash style library. Each lookup method tries a keyword
 * match first and falls back to a lookup by index. A static list keeps copied layers for the whole
 * program.
 */
using DevExpress.XtraEditors;
using DotNetBaseUI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using TeldaRex.Form.PropertyForm;
using System.Drawing;
using System.Drawing.Drawing2D;
using BELNEZA.DrawLibrary;

namespace TeldaRex.Constant
{
    /// <summary>
    /// Environment环境变量，软件中类、接口、方法、变量、常量等的定义；
    /// </summary>
    public class Environment
    {
        #region//常量
        /// <summary>
        /// Declared before the other static fields, so its initializer runs first and the
        /// constructor executes while MODULE_PATH and the other paths are still null; the
        /// constructor must not read them.
        /// </summary>
        private static Environment Instance = new Environment();
        /// <summary>
        /// Concatenated without a separator, so it relies on BaseDirectory ending in one; the paths
        /// below add backslash-separated segments.
        /// </summary>
        public static readonly String MODULE_PATH = System.AppDomain.CurrentDomain.BaseDirectory + @"Config\ChartAnalyseModule";//分析模块文件夹
        public static readonly String LAYER_ENVIR_DIR = MODULE_PATH + @"\LayerType.xml";   //层定义的路径
        public static readonly String LAYER_TABLE_PATH = MODULE_PATH + @"\LayerInfoConfig.xml"; //车次分层表的目录
        public static readonly String EXPER_DEF_PATH = MODULE_PATH + @"\ExperMode\ExperDefMode.xml"; //试验定义模式目录
        public static readonly String COLOR_KEY_LIB_PATH = MODULE_PATH + @"\ChartColorLibrary\StatBarKeyClrLib.xml";
        public static readonly String COLOR_IDX_LIB_PATH = MODULE_PATH + @"\ChartColorLibrary\StatBarIdxClrLib.xml";//柱状图颜色库矿井模式下的颜色

        /// <summary>
        /// Extensions include the leading dot, so they can be appended straight to a file name or
        /// compared with Path.GetExtension results.
        /// </summary>
        public static readonly String EXT_ASS_CHART = ".ass";//关联柱状图定义文件
        public static readonly String EXT_TRIG_PIXAR = ".pat";//触发像元文件
        public static readonly String EXT_POINT = ".pnt";//散点数据文件
        public static readonly String EXT_DEPTH = ".dep";//深度数据文件
        public static readonly String EXT_IDX_VAL = ".idx";//指标数据文件
        public static readonly String EXT_TREND_LINE = ".trl";//趋势线数据文件
        public static readonly String EXT_STACK_BAR = ".stk";//层叠图数据文件
        public static readonly String EXT_RADAR = ".rdr";//雷达图数据文件
        public static readonly String EXT_STEP_BAR = ".stp";//阶梯图数据文件
        public static readonly String EXT_CN_RECT = ".rct";//危险区数据文件
        public static readonly String EXT_PUMP_OFF = ".pmp"; //停抽点数据文件
        public static readonly String EXT_TIME = ".tim"; //时间数据文件
        public static readonly String EXT_DRILL_PARAM = ".drl"; //打钻参数数据文件
        public static readonly String EXT_PRJ_STATUS = ".prs";//进尺状态数据文件
        public static readonly String EXT_SED = ".sed";//临界距离排序数据文件
        public static readonly String EXT_SED_STROKE = ".psk";//临界行程分类排序数据文件
        public static readonly String RANGE_TABLE_NAME = "区域列表"; //分析表中区域名

        /// <summary>
        /// RGB 79,129,189 is used for bars whose value is zero or empty.
        /// </summary>
        public static readonly Color EmptyColor = Color.FromArgb(79, 129, 189);//值为0或空时柱状图为蓝色
        /// <summary>
        /// Compile-time style switch; as false, the property form is not drawn in the
        /// variable-color form.
        /// </summary>
        public readonly static bool IS_HEX_COLOR_FORM = false; //vPropertydForm是否画成可变颜色的形式

        #endregion

        #region//实例变量
        // 关联数据表
        public SeriesDataForm SeriesData = new SeriesDataForm();

        // 留给选用颜色的颜色库；颜色库以序号作索引
        public ColorLibrary AttachColorLibrary = new ColorLibrary();//颜色库
        /// <summary>
        /// Null until the constructor assigns DashStyleLibrary.MainInstance, so GetPenStyle is only
        /// usable on the constructed instance.
        /// </summary>
        public DashStyleLibrary AttachStyleLibrary = null;
        // 留给选用符号的符号库；符号库以序号作索引
        public DotSymbolLibrary AttachDotSymLibrary = new DotSymbolLibrary();

        // 关键指标色彩组
        public ColorGroup AttachKeyColorGroup = null;
        /// <summary>
        /// Symbol counterpart of AttachKeyColorGroup; GetSymByClrLib tests its KeyToColor map
        /// before falling back to the library index.
        /// </summary>
        public DotSymbolGroup AttachKeySymGroup = null;

        // 普通指标色彩组
        public ColorGroup AttachIndexColorGroup = null;
        public DotSymbolGroup AttachIndexSymGroup = null;
        #endregion

        #region //实例创建方法
        /// <summary>
        /// Builds its paths with Path.DirectorySeparatorChar instead of MODULE_PATH, which is not
        /// yet assigned when this runs. A group must be activated after its library is opened.
        /// </summary>
        private Environment()
        {
            // 建立环境系统，给出动态可变彩色色彩矿井指标库
            AttachColorLibrary.Open(@AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar + "Config" + Path.DirectorySeparatorChar + "ChartAnalyseModule" + Path.DirectorySeparatorChar + "ChartColorLibrary" + Path.DirectorySeparatorChar + "ChartClrLib.xml");
            // 活化指标色彩库
            this.AttachColorLibrary.ActiveColorGroup("IndexGroup");

            // 建立根据索引取符号的矿井指标库
            this.AttachDotSymLibrary.Open(@AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar + "Config" + Path.DirectorySeparatorChar + "ChartAnalyseModule" + Path.DirectorySeparatorChar + "ChartSymbolLibrary" + Path.DirectorySeparatorChar + "ChartSymLib.xml");
            // 活化指标符号库
            this.AttachDotSymLibrary.ActiveSymbolGroup("IndexGroup");

            //建立结论指标颜色库——以结论批批号为索引框架
            this.AttachKeyColorGroup = this.AttachColorLibrary.GetCroupByName("ConclusionGroup");
            // The conclusion groups are keyed by conclusion batch number; keys found here take
            // priority over index-based colors and symbols.
            this.AttachKeySymGroup = this.AttachDotSymLibrary.GetCroupByName("ConclusionGroup");

            // Cached for callers; the lookup methods in this class do not read the index groups.
            this.AttachIndexColorGroup = this.AttachColorLibrary.GetCroupByName("IndexGroup");
            this.AttachIndexSymGroup = this.AttachDotSymLibrary.GetCroupByName("IndexGroup");
            // Shared instance, not a new library, so every caller of GetPenStyle sees the same
            // styles.
            this.AttachStyleLibrary = DashStyleLibrary.MainInstance;   //样式库
        }
        /// <summary>
        /// EN:Ensures that the current instance of the application Environment class is returned. 
        /// CN:关联的的实体类对象
        /// </summary>
        /// <returns>Environment</returns>
        public static Environment GetInstance()
        {
            // Returns the same object on every call; it is created when the class's statics
            // initialize.
            return Environment.Instance;
        }
        #endregion

        /// <summary>
        /// 通过颜色库得到相应的颜色 
        /// </summary>
        /// <returns>Color</returns>
        public Color GetColorByClrLib(string key, int index)
        {
            //基于关键词
            if (this.AttachKeyColorGroup.KeyToColor.ContainsKey(key))
                return AttachKeyColorGroup.GetColorByKeyWord(key);
            //基于序号
            else
                return AttachColorLibrary.GetColorByIndex(index);
        }

        /// <summary>
        /// 通过符号库得到符号 
        /// </summary>
        /// <returns>DotSymbol</returns>
        public DotSymbol GetSymByClrLib(string key, int index)
        {
            // 基于关键词
            if (this.AttachKeySymGroup.KeyToColor.ContainsKey(key))
                return this.AttachKeySymGroup.GetSymbolByKeyWord(key);
            // 基于序号
            else
                return this.AttachDotSymLibrary.GetSymbolByIndex(index);
        }

        /// <summary>
        /// 通过线型库得到线型 
        /// </summary>
        /// <returns>DashStyle</returns>
        public DashStyle GetPenStyle(string key, int index)
        {
            // Unlike the color and symbol lookups, the keyword check runs on the whole style
            // library rather than a group; for example an unknown key with index 2 returns the
            // style at index 2.
            if (AttachStyleLibrary.IsContainKey(key))
                return AttachStyleLibrary.GetSymbolByKeyWord(key);
            else
                return AttachStyleLibrary.GetSymbolByIndex(index);
        }

        // 复制的图层列表
        public static List<BaseLayer> CopyLayerList = new List<BaseLayer>();
      
    }
}
