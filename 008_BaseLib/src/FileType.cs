using System.ComponentModel;
using TelnoRio.Common;

namespace BaseLib
{
    /// <summary>
    /// 文件类型
    /// </summary>
    public enum FileType
    {
        /// <summary>
        /// csv文件
        /// </summary>
        [Description("csv files|*.csv")]
        Csv = 0
    }
}
