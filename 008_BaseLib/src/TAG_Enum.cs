namespace BaseLib
{
    /// <summary>
    /// 切换菜单发出的消息号，同 InfoType.Common_ZDSwitchMenu_Click
    /// </summary>
    public enum TAG_Enum
    {
        TAG_SwitchMenuItem = 1247,
    }
}
