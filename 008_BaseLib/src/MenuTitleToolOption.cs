using System.ComponentModel;

namespace BaseLib
{
    /// <summary>
    /// 标题级系统菜单枚举
    /// </summary>
    public enum MenuTitleToolOption
    {
        /// <summary>
        /// 账户
        /// </summary>
        MenuTool_Account,

        /// <summary>
        /// 在线服务
        /// </summary>
        MenuTool_Online,

        /// <summary>
        /// 系统工具
        /// </summary>
        MenuTool_SystemTool,

        /// <summary>
        /// 系统帮组
        /// </summary>
        MenuTool_SystemHelp,

        /// <summary>
        /// 需知提示
        /// </summary>
        [Description("panel_importentNotice_label_importentNotice")]
        MenuTool_ImportentNotice,

        /// <summary>
        /// 空
        /// </summary>
        None
    }
}
