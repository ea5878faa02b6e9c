namespace BaseLib
{
    /// <summary>
    /// 菜单事件编号：工具栏与切换菜单的行情组（1250）、交易组（1251），右侧工具菜单（1252）
    /// </summary>
    public static class InfoTypeConst
    {
        public const int OpMenuClickAction = 1250;
        public const int OpToolbarClickAction = 1251;
        public const int OpRightHandMenuClickAction = 1252;
    }
}
