namespace TeldaRex {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TeldaRex.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   使用此强类型资源类，为所有资源查找
        ///   重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   查找类似 段数据 的本地化字符串。
        /// </summary>
        internal static string ALL_DATA {
            get {
                return ResourceManager.GetString("ALL_DATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Area_32x32 {
            get {
                object obj = ResourceManager.GetObject("Area_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 平均值 的本地化字符串。
        /// </summary>
        internal static string AVERAGE {
            get {
                return ResourceManager.GetString("AVERAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 底界深度未设置 的本地化字符串。
        /// </summary>
        internal static string BOTTOM_DEPTH_NOT_SET {
            get {
                return ResourceManager.GetString("BOTTOM_DEPTH_NOT_SET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 所选数据列异常 的本地化字符串。
        /// </summary>
        internal static string CHOSE_COLUMN_ERROR {
            get {
                return ResourceManager.GetString("CHOSE_COLUMN_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择节点 的本地化字符串。
        /// </summary>
        internal static string CHOSE_ERROR {
            get {
                return ResourceManager.GetString("CHOSE_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择数据表中深度区间所在的行 的本地化字符串。
        /// </summary>
        internal static string CHOSE_ERROR_DEPTH_AREA {
            get {
                return ResourceManager.GetString("CHOSE_ERROR_DEPTH_AREA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 色标数必须大于或等于2 的本地化字符串。
        /// </summary>
        internal static string COLOR_SIGN_MUST_MORE_TWO {
            get {
                return ResourceManager.GetString("COLOR_SIGN_MUST_MORE_TWO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 列数据无效 的本地化字符串。
        /// </summary>
        internal static string COLUMN_DATA_ERROR {
            get {
                return ResourceManager.GetString("COLUMN_DATA_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 曲线 的本地化字符串。
        /// </summary>
        internal static string CURVE {
            get {
                return ResourceManager.GetString("CURVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Curve_32x32 {
            get {
                object obj = ResourceManager.GetObject("Curve_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 二维曲线 的本地化字符串。
        /// </summary>
        internal static string CURVE_CHART {
            get {
                return ResourceManager.GetString("CURVE_CHART", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Dash_32x32 {
            get {
                object obj = ResourceManager.GetObject("Dash_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap DashDot_32x32 {
            get {
                object obj = ResourceManager.GetObject("DashDot_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap DashDotDot_32x32 {
            get {
                object obj = ResourceManager.GetObject("DashDotDot_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 请检索所有数据，保证数据完整性 的本地化字符串。
        /// </summary>
        internal static string DATATABLE_IS_NOT_FULL {
            get {
                return ResourceManager.GetString("DATATABLE_IS_NOT_FULL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 深度 的本地化字符串。
        /// </summary>
        internal static string DEPTH {
            get {
                return ResourceManager.GetString("DEPTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 干层 的本地化字符串。
        /// </summary>
        internal static string DESICCATE {
            get {
                return ResourceManager.GetString("DESICCATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Diamond_32x32 {
            get {
                object obj = ResourceManager.GetObject("Diamond_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Dot_32x32 {
            get {
                object obj = ResourceManager.GetObject("Dot_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Dot_Circle {
            get {
                object obj = ResourceManager.GetObject("Dot_Circle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Dot_Cocklebur {
            get {
                object obj = ResourceManager.GetObject("Dot_Cocklebur", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Dot_Cross {
            get {
                object obj = ResourceManager.GetObject("Dot_Cross", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Dot_Diamond {
            get {
                object obj = ResourceManager.GetObject("Dot_Diamond", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Dot_FourAngel {
            get {
                object obj = ResourceManager.GetObject("Dot_FourAngel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Dot_Hexagon {
            get {
                object obj = ResourceManager.GetObject("Dot_Hexagon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Dot_InvertedTriangle {
            get {
                object obj = ResourceManager.GetObject("Dot_InvertedTriangle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Dot_Pentagon {
            get {
                object obj = ResourceManager.GetObject("Dot_Pentagon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Dot_Plus {
            get {
                object obj = ResourceManager.GetObject("Dot_Plus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Dot_SixAngel {
            get {
                object obj = ResourceManager.GetObject("Dot_SixAngel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Dot_Square {
            get {
                object obj = ResourceManager.GetObject("Dot_Square", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Dot_Star {
            get {
                object obj = ResourceManager.GetObject("Dot_Star", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Dot_ThreeAngel {
            get {
                object obj = ResourceManager.GetObject("Dot_ThreeAngel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Dot_Triangle {
            get {
                object obj = ResourceManager.GetObject("Dot_Triangle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Edgn8_32x32 {
            get {
                object obj = ResourceManager.GetObject("Edgn8_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Ellipse_32x32 {
            get {
                object obj = ResourceManager.GetObject("Ellipse_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 文件读取异常 的本地化字符串。
        /// </summary>
        internal static string FILE_ERROR {
            get {
                return ResourceManager.GetString("FILE_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 读取文件中的曲线出错，请检查XY轴是否已选择曲段！ 的本地化字符串。
        /// </summary>
        internal static string FILE_ERROR_SET_XY_PAGE_NOT_CHOSE_COLUMN {
            get {
                return ResourceManager.GetString("FILE_ERROR_SET_XY_PAGE_NOT_CHOSE_COLUMN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 读取文件中的曲线出错，请检查文件路径是否有效！ 的本地化字符串。
        /// </summary>
        internal static string FILEE_RROR_CHOSE_DATA_PAGE_NOT_CHOSE_FILE {
            get {
                return ResourceManager.GetString("FILEE_RROR_CHOSE_DATA_PAGE_NOT_CHOSE_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 频率分析 的本地化字符串。
        /// </summary>
        internal static string FREQCROSS_CHART {
            get {
                return ResourceManager.GetString("FREQCROSS_CHART", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 频率 的本地化字符串。
        /// </summary>
        internal static string FRQ {
            get {
                return ResourceManager.GetString("FRQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 气 的本地化字符串。
        /// </summary>
        internal static string GAS {
            get {
                return ResourceManager.GetString("GAS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 气-油-含气 的本地化字符串。
        /// </summary>
        internal static string GASINOIL {
            get {
                return ResourceManager.GetString("GASINOIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 气-水-含气 的本地化字符串。
        /// </summary>
        internal static string GASINWATER {
            get {
                return ResourceManager.GetString("GASINWATER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 对数 的本地化字符串。
        /// </summary>
        internal static string GELOG {
            get {
                return ResourceManager.GetString("GELOG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 直方图 的本地化字符串。
        /// </summary>
        internal static string HISTOGRAM_CHART {
            get {
                return ResourceManager.GetString("HISTOGRAM_CHART", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 输入错误 的本地化字符串。
        /// </summary>
        internal static string INPUT_ERROR {
            get {
                return ResourceManager.GetString("INPUT_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 底界深度必须大于等于顶界深度 的本地化字符串。
        /// </summary>
        internal static string INPUT_ERROR_CHOSE_DATA_PAGE_NOT_BOTTOM_THAN_TOP {
            get {
                return ResourceManager.GetString("INPUT_ERROR_CHOSE_DATA_PAGE_NOT_BOTTOM_THAN_TOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 可视化图片名不能为空 的本地化字符串。
        /// </summary>
        internal static string INPUT_ERROR_CHOSE_DATA_PAGE_NOT_SET_PICTURE_NAME {
            get {
                return ResourceManager.GetString("INPUT_ERROR_CHOSE_DATA_PAGE_NOT_SET_PICTURE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 深度区间有重叠，请检查后重新添加！ 的本地化字符串。
        /// </summary>
        internal static string INPUT_ERROR_DEPTHAREA_OVERRID {
            get {
                return ResourceManager.GetString("INPUT_ERROR_DEPTHAREA_OVERRID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 标准井 的本地化字符串。
        /// </summary>
        internal static string KEY_WELL {
            get {
                return ResourceManager.GetString("KEY_WELL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 线性 的本地化字符串。
        /// </summary>
        internal static string LINE {
            get {
                return ResourceManager.GetString("LINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Line_32x32 {
            get {
                object obj = ResourceManager.GetObject("Line_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 对数  的本地化字符串。
        /// </summary>
        internal static string LOG {
            get {
                return ResourceManager.GetString("LOG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 对数值异常 的本地化字符串。
        /// </summary>
        internal static string LOG_VALUE_ERR {
            get {
                return ResourceManager.GetString("LOG_VALUE_ERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 色标下限异常 的本地化字符串。
        /// </summary>
        internal static string LOWER_LIMIT_VALUE_ERR {
            get {
                return ResourceManager.GetString("LOWER_LIMIT_VALUE_ERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 最大值上限 的本地化字符串。
        /// </summary>
        internal static string MAX_VALUE {
            get {
                return ResourceManager.GetString("MAX_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 最小值下限 的本地化字符串。
        /// </summary>
        internal static string MIN_VALUE {
            get {
                return ResourceManager.GetString("MIN_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 上界深度必须大于等于下界深度 的本地化字符串。
        /// </summary>
        internal static string MS_TOP_MORE_BOTTOM {
            get {
                return ResourceManager.GetString("MS_TOP_MORE_BOTTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 新建目录 的本地化字符串。
        /// </summary>
        internal static string NEW_AREA {
            get {
                return ResourceManager.GetString("NEW_AREA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 未选择主轴 的本地化字符串。
        /// </summary>
        internal static string NOT_CHOSE_MAIN_AXIS {
            get {
                return ResourceManager.GetString("NOT_CHOSE_MAIN_AXIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 未选择节点 的本地化字符串。
        /// </summary>
        internal static string NOT_CHOSE_NODE_OF_COLUMN {
            get {
                return ResourceManager.GetString("NOT_CHOSE_NODE_OF_COLUMN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 未选择井号信息 的本地化字符串。
        /// </summary>
        internal static string NOT_CHOSE_WELL {
            get {
                return ResourceManager.GetString("NOT_CHOSE_WELL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 结束值应大于起始值 的本地化字符串。
        /// </summary>
        internal static string NOT_END_THAN_START {
            get {
                return ResourceManager.GetString("NOT_END_THAN_START", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 未选择曲段 的本地化字符串。
        /// </summary>
        internal static string NOT_GOUP {
            get {
                return ResourceManager.GetString("NOT_GOUP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请先输入单井信息 的本地化字符串。
        /// </summary>
        internal static string NOT_HAVE_VALUE {
            get {
                return ResourceManager.GetString("NOT_HAVE_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请输入直方图范围和色标 的本地化字符串。
        /// </summary>
        internal static string NOT_IN_GROUP_AREA {
            get {
                return ResourceManager.GetString("NOT_IN_GROUP_AREA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 未输入曲线列数 的本地化字符串。
        /// </summary>
        internal static string NOT_INPUT_COLUMN_COUNT {
            get {
                return ResourceManager.GetString("NOT_INPUT_COLUMN_COUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 未输入半径 的本地化字符串。
        /// </summary>
        internal static string NOT_INPUT_RADIUS {
            get {
                return ResourceManager.GetString("NOT_INPUT_RADIUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 最大值必须大于等于最小值！ 的本地化字符串。
        /// </summary>
        internal static string NOT_MAX_THAN_MIN {
            get {
                return ResourceManager.GetString("NOT_MAX_THAN_MIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择单井曲线列表的曲线名来绘制曲线！！ 的本地化字符串。
        /// </summary>
        internal static string NOT_SELECT_LAYER {
            get {
                return ResourceManager.GetString("NOT_SELECT_LAYER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择单井定量计算参数确定下限列表的曲线名！ 的本地化字符串。
        /// </summary>
        internal static string NOT_SELECT_LAYER_VALUE {
            get {
                return ResourceManager.GetString("NOT_SELECT_LAYER_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择直方图范围类型 的本地化字符串。
        /// </summary>
        internal static string NOT_SELECT_RANGE_TYPE {
            get {
                return ResourceManager.GetString("NOT_SELECT_RANGE_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择标准井名 的本地化字符串。
        /// </summary>
        internal static string NOT_SELECT_STANDARD_WELL_NAME {
            get {
                return ResourceManager.GetString("NOT_SELECT_STANDARD_WELL_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择非标准井名 的本地化字符串。
        /// </summary>
        internal static string NOT_SELECT_UNSTANDARD_WELL_NAME {
            get {
                return ResourceManager.GetString("NOT_SELECT_UNSTANDARD_WELL_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 未选择井号 的本地化字符串。
        /// </summary>
        internal static string NOT_SELECTED_WELL_NAME {
            get {
                return ResourceManager.GetString("NOT_SELECTED_WELL_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请输入CNT值 的本地化字符串。
        /// </summary>
        internal static string NOT_SET_CNT {
            get {
                return ResourceManager.GetString("NOT_SET_CNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 未选择曲线 的本地化字符串。
        /// </summary>
        internal static string NOT_SET_CURVE {
            get {
                return ResourceManager.GetString("NOT_SET_CURVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 未选择深度区间所在的列 的本地化字符串。
        /// </summary>
        internal static string NOT_SET_DEPTH_COL {
            get {
                return ResourceManager.GetString("NOT_SET_DEPTH_COL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 显示名未设置 的本地化字符串。
        /// </summary>
        internal static string NOT_SET_DISPLAY_NAME {
            get {
                return ResourceManager.GetString("NOT_SET_DISPLAY_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 结束值未设置 的本地化字符串。
        /// </summary>
        internal static string NOT_SET_END_VALUE {
            get {
                return ResourceManager.GetString("NOT_SET_END_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请输入字体大小 的本地化字符串。
        /// </summary>
        internal static string NOT_SET_FONT_SIZE {
            get {
                return ResourceManager.GetString("NOT_SET_FONT_SIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 区间大小未设置 的本地化字符串。
        /// </summary>
        internal static string NOT_SET_INERVAL {
            get {
                return ResourceManager.GetString("NOT_SET_INERVAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请输入线宽 的本地化字符串。
        /// </summary>
        internal static string NOT_SET_LINE_WIDTH {
            get {
                return ResourceManager.GetString("NOT_SET_LINE_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 未设置主刻度 的本地化字符串。
        /// </summary>
        internal static string NOT_SET_MAJOR {
            get {
                return ResourceManager.GetString("NOT_SET_MAJOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 最大值未设置 的本地化字符串。
        /// </summary>
        internal static string NOT_SET_MAX {
            get {
                return ResourceManager.GetString("NOT_SET_MAX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 最小值未设置 的本地化字符串。
        /// </summary>
        internal static string NOT_SET_MIN {
            get {
                return ResourceManager.GetString("NOT_SET_MIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 未设置次刻度 的本地化字符串。
        /// </summary>
        internal static string NOT_SET_MINOR {
            get {
                return ResourceManager.GetString("NOT_SET_MINOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请输入采样间隔 的本地化字符串。
        /// </summary>
        internal static string NOT_SET_PACE {
            get {
                return ResourceManager.GetString("NOT_SET_PACE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请输入Q值 的本地化字符串。
        /// </summary>
        internal static string NOT_SET_Q {
            get {
                return ResourceManager.GetString("NOT_SET_Q", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 未设置饱和度区间 的本地化字符串。
        /// </summary>
        internal static string NOT_SET_SATURATION_INTERVAL {
            get {
                return ResourceManager.GetString("NOT_SET_SATURATION_INTERVAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 饱和度范围输入错误 的本地化字符串。
        /// </summary>
        internal static string NOT_SET_SATURATION_RANGE {
            get {
                return ResourceManager.GetString("NOT_SET_SATURATION_RANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请输入SD值 的本地化字符串。
        /// </summary>
        internal static string NOT_SET_SD {
            get {
                return ResourceManager.GetString("NOT_SET_SD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 起始值未设置 的本地化字符串。
        /// </summary>
        internal static string NOT_SET_START_VALUE {
            get {
                return ResourceManager.GetString("NOT_SET_START_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 未设置步长 的本地化字符串。
        /// </summary>
        internal static string NOT_SET_STEP {
            get {
                return ResourceManager.GetString("NOT_SET_STEP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 顶界深度未设置 的本地化字符串。
        /// </summary>
        internal static string NOT_SET_TOP_DEPTH {
            get {
                return ResourceManager.GetString("NOT_SET_TOP_DEPTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请输入单位 的本地化字符串。
        /// </summary>
        internal static string NOT_SET_UNIT {
            get {
                return ResourceManager.GetString("NOT_SET_UNIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请输入A值 的本地化字符串。
        /// </summary>
        internal static string NOT_SET_VALUE_A {
            get {
                return ResourceManager.GetString("NOT_SET_VALUE_A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请输入B值 的本地化字符串。
        /// </summary>
        internal static string NOT_SET_VALUE_B {
            get {
                return ResourceManager.GetString("NOT_SET_VALUE_B", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请输入M值 的本地化字符串。
        /// </summary>
        internal static string NOT_SET_VALUE_M {
            get {
                return ResourceManager.GetString("NOT_SET_VALUE_M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请输入N值 的本地化字符串。
        /// </summary>
        internal static string NOT_SET_VALUE_N {
            get {
                return ResourceManager.GetString("NOT_SET_VALUE_N", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请输入RW值 的本地化字符串。
        /// </summary>
        internal static string NOT_SET_VALUE_Rw {
            get {
                return ResourceManager.GetString("NOT_SET_VALUE_Rw", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请输入W值 的本地化字符串。
        /// </summary>
        internal static string NOT_SET_W {
            get {
                return ResourceManager.GetString("NOT_SET_W", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 油 的本地化字符串。
        /// </summary>
        internal static string Oil {
            get {
                return ResourceManager.GetString("Oil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 油-气 的本地化字符串。
        /// </summary>
        internal static string OILGAS_CHART {
            get {
                return ResourceManager.GetString("OILGAS_CHART", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 油-气-半水 的本地化字符串。
        /// </summary>
        internal static string OILGASHALF {
            get {
                return ResourceManager.GetString("OILGASHALF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 油-含气 的本地化字符串。
        /// </summary>
        internal static string OILINGAS {
            get {
                return ResourceManager.GetString("OILINGAS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 油-含水 的本地化字符串。
        /// </summary>
        internal static string OILINWATER {
            get {
                return ResourceManager.GetString("OILINWATER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 油-水-半气 的本地化字符串。
        /// </summary>
        internal static string OILWATERHALF {
            get {
                return ResourceManager.GetString("OILWATERHALF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 百分比 的本地化字符串。
        /// </summary>
        internal static string PERCENT {
            get {
                return ResourceManager.GetString("PERCENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Polygon_32x32 {
            get {
                object obj = ResourceManager.GetObject("Polygon_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Polyline_32x32 {
            get {
                object obj = ResourceManager.GetObject("Polyline_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Rect_32x32 {
            get {
                object obj = ResourceManager.GetObject("Rect_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 采样值 的本地化字符串。
        /// </summary>
        internal static string SAMPING {
            get {
                return ResourceManager.GetString("SAMPING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 采样值范围 的本地化字符串。
        /// </summary>
        internal static string SAMPING_RANGE {
            get {
                return ResourceManager.GetString("SAMPING_RANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 散点图 的本地化字符串。
        /// </summary>
        internal static string SCATTER_CHART {
            get {
                return ResourceManager.GetString("SCATTER_CHART", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请设置引导线画笔 的本地化字符串。
        /// </summary>
        internal static string SET_ARROW {
            get {
                return ResourceManager.GetString("SET_ARROW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请设置刻度属性 的本地化字符串。
        /// </summary>
        internal static string SET_ATTRIBUTE {
            get {
                return ResourceManager.GetString("SET_ATTRIBUTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请设置刻度行为 的本地化字符串。
        /// </summary>
        internal static string SET_BEHAVIOR {
            get {
                return ResourceManager.GetString("SET_BEHAVIOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 如果设置了字体大小，则必须都为数值项 的本地化字符串。
        /// </summary>
        internal static string SET_ERROR_FONT_SIZE {
            get {
                return ResourceManager.GetString("SET_ERROR_FONT_SIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请设置填充画笔 的本地化字符串。
        /// </summary>
        internal static string SET_FILL {
            get {
                return ResourceManager.GetString("SET_FILL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请设置刻度文字字体 的本地化字符串。
        /// </summary>
        internal static string SET_FONT {
            get {
                return ResourceManager.GetString("SET_FONT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请设置和坐标轴列宽度色标名等 的本地化字符串。
        /// </summary>
        internal static string SET_LEGEND {
            get {
                return ResourceManager.GetString("SET_LEGEND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请设置折线画笔 的本地化字符串。
        /// </summary>
        internal static string SET_LINE {
            get {
                return ResourceManager.GetString("SET_LINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请设置符号 的本地化字符串。
        /// </summary>
        internal static string SET_SIGN {
            get {
                return ResourceManager.GetString("SET_SIGN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Solid_32x32 {
            get {
                object obj = ResourceManager.GetObject("Solid_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 标准井 的本地化字符串。
        /// </summary>
        internal static string STANDARDED_WELL {
            get {
                return ResourceManager.GetString("STANDARDED_WELL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Star_32x32 {
            get {
                object obj = ResourceManager.GetObject("Star_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 状态栏 的本地化字符串。
        /// </summary>
        internal static string STATBAR {
            get {
                return ResourceManager.GetString("STATBAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 步长不能为0 的本地化字符串。
        /// </summary>
        internal static string STEP_VALUE_IS_ZERO {
            get {
                return ResourceManager.GetString("STEP_VALUE_IS_ZERO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 色标库 的本地化字符串。
        /// </summary>
        internal static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Text_32x32 {
            get {
                object obj = ResourceManager.GetObject("Text_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 TGS测井处理系统 的本地化字符串。
        /// </summary>
        internal static string BELNEZA {
            get {
                return ResourceManager.GetString("BELNEZA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 提示 的本地化字符串。
        /// </summary>
        internal static string TITLE_ERROR {
            get {
                return ResourceManager.GetString("TITLE_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 三角 的本地化字符串。
        /// </summary>
        internal static string TRANGLE_CHART {
            get {
                return ResourceManager.GetString("TRANGLE_CHART", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Triangle_32x32 {
            get {
                object obj = ResourceManager.GetObject("Triangle_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 Middle-CrossLine--BottomXAxis 的本地化字符串。
        /// </summary>
        internal static string TRIANGLE_LEFT_X_AXIS_CROSS_LINE_NAME {
            get {
                return ResourceManager.GetString("TRIANGLE_LEFT_X_AXIS_CROSS_LINE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Left-CrossLine-RightYAxis 的本地化字符串。
        /// </summary>
        internal static string TRIANGLE_LEFT_Y_AXIS_CROSS_LINE_NAME {
            get {
                return ResourceManager.GetString("TRIANGLE_LEFT_Y_AXIS_CROSS_LINE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Middle-CrossLine-TopXAxis 的本地化字符串。
        /// </summary>
        internal static string TRIANGLE_TOP_X_AXIS_CROSS_LINE_NAME {
            get {
                return ResourceManager.GetString("TRIANGLE_TOP_X_AXIS_CROSS_LINE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Left-CrossLine-LeftYAxis 的本地化字符串。
        /// </summary>
        internal static string TRIANGLE_TOP_Y_AXIS_CROSS_LINE_NAME {
            get {
                return ResourceManager.GetString("TRIANGLE_TOP_Y_AXIS_CROSS_LINE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位 的本地化字符串。
        /// </summary>
        internal static string UNIT {
            get {
                return ResourceManager.GetString("UNIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 非标准井 的本地化字符串。
        /// </summary>
        internal static string UNSTANDARD_WELL {
            get {
                return ResourceManager.GetString("UNSTANDARD_WELL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap V_32x32 {
            get {
                object obj = ResourceManager.GetObject("V_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 水 的本地化字符串。
        /// </summary>
        internal static string WATER {
            get {
                return ResourceManager.GetString("WATER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 水-气-半油 的本地化字符串。
        /// </summary>
        internal static string WATERGASHALF {
            get {
                return ResourceManager.GetString("WATERGASHALF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 水-含气 的本地化字符串。
        /// </summary>
        internal static string WATERINGAS {
            get {
                return ResourceManager.GetString("WATERINGAS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 水-含油 的本地化字符串。
        /// </summary>
        internal static string WATERINOIL {
            get {
                return ResourceManager.GetString("WATERINOIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 XAxis-CrossLine 的本地化字符串。
        /// </summary>
        internal static string X_AXIS_CROSS_LINE_NAME {
            get {
                return ResourceManager.GetString("X_AXIS_CROSS_LINE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 确定修改表头吗？ 的本地化字符串。
        /// </summary>
        internal static string XY_CHANGE_TITLE {
            get {
                return ResourceManager.GetString("XY_CHANGE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 YAxis-CrossLine 的本地化字符串。
        /// </summary>
        internal static string Y_AXIS_CROSS_LINE_NAME {
            get {
                return ResourceManager.GetString("Y_AXIS_CROSS_LINE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Z_32x32 {
            get {
                object obj = ResourceManager.GetObject("Z_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 图幅中深度极差过大 的本地化字符串。
        /// </summary>
        internal static string Z_AXIS_IS_EMPTY {
            get {
                return ResourceManager.GetString("Z_AXIS_IS_EMPTY", resourceCulture);
            }
        }
    }
}
