namespace BaseLib
{
    /// <summary>
    /// 菜单事件
    /// </summary>
    public delegate void MenuItemEventHandler(object sender, MenuOption e);
}
