namespace BaseLib.Menu
{
    /// <summary>
    /// 板块菜单发给主窗体的消息号（主窗体按 1176 打开板块、1099 转发选中的合约）
    /// </summary>
    public enum ZDDataManagerEvent
    {
        RequestLArbitrageMonitor = 1099,
        RequestLayOutRiskMonitor = 1176,
    }
}
