namespace BaseLib
{
    /// <summary>
    /// 按钮菜单发出的消息号，同 InfoType.Common_ZDSwitchButtonMenu_Click
    /// </summary>
    public enum StockEventType
    {
        EVENT_MENU_CLICK = 1251,
    }
}
