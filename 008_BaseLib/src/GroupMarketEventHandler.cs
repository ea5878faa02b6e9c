namespace BaseLib
{
    /// <summary>
    /// CTP盘间查询更新推送文件
    /// </summary>
    public delegate void GroupMarketEventHandler(object sender, MarketChangedEventArgs e);
}
