/*
 * Plain data holder with no logic. Each bound is an independent auto-property, so nothing checks
 * that a Min value stays at or below its Max.
 */
namespace TeldaRex.Form
{
    /// <summary>
    /// 皮克斯勒背景参数表的一行：一种解释结论在各比值上的下限和上限
    /// </summary>
    public class PixarBandRow
    {
        /// <summary>
        /// 解释结论
        /// </summary>
        public string Conclusion { get; set; }

        /// <summary>
        /// Each ratio has a Min and Max pair; the pairs repeat identically for C1C2 through C1C6.
        /// </summary>
        public double C1C2MinValue { get; set; }
        public double C1C2MaxValue { get; set; }

        public double C1C3MinValue { get; set; }
        public double C1C3MaxValue { get; set; }

        public double C1C4MinValue { get; set; }
        public double C1C4MaxValue { get; set; }

        public double C1C5MinValue { get; set; }
        public double C1C5MaxValue { get; set; }

        public double C1C6MinValue { get; set; }
        public double C1C6MaxValue { get; set; }
    }
}
