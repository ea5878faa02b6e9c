using System;
using System.Windows.Forms;

namespace BaseLib
{
    /// <summary>
    /// One weekly session span. It opens on OpenDay at OpenTime and closes on CloseDay at
    /// CloseTime. The day values are plain strings.
    /// </summary>
    public class TimeSpanSession
    {
        /// <summary>
        /// 日期（周几）
        /// </summary>
        public string OpenDay { get; set; }
        /// <summary>
        /// 小时 时间
        /// </summary>
        public TimeSpan OpenTime { get; set; }

        /// <summary>
        /// 日期（周几）
        /// </summary>
        public string CloseDay { get; set; }

        /// <summary>
        /// 小时 时间
        /// </summary>
        public TimeSpan CloseTime { get; set; }

        public bool ISCheck { get; set; }
    }
}
