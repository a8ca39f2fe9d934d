using System;

namespace TeldaRex.Mod
{
    /// <summary>
    /// 开始时间列表中的一行（绑定开始时间表格）
    /// </summary>
    public class STInfo
    {
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 表格新增行时使用
        /// </summary>
        public STInfo()
        {
        }

        public STInfo(DateTime startTime)
        {
            StartTime = startTime;
        }
    }
}
