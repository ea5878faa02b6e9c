namespace BaseLib
{
    /// <summary>
    /// 同步报价
    /// </summary>
    public interface SynchroMarketInterface
    {
        /// <summary>
        /// 同步
        /// </summary>
        void DoSynchroMarket();
    }
}
