using TelnoRio.Common;

namespace BaseLib
{    /// <summary>
    /// 用户类型
    /// </summary>
    public enum AccountType
    {
        /// <summary>
        /// 普通用户
        /// </summary>
        Normal,

        /// <summary>
        /// 子账户
        /// </summary>
        Sub,

        /// <summary>
        /// 主账户
        /// </summary>
        Main,
    }
}
