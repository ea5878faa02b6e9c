/*
 * A plain data holder with no behaviour: the sender sets the six properties and the receiver reads
 * them, and the three Synchro flags are independent, so any mix may be set.
 */
namespace IxviVel
{
    /// <summary>
    /// 窗体联动信息：哪个窗体（actionType 1 行情、2 交易、3 检索，actionFormKey）发起的变化，
    /// 要同步哪些窗体组，以及检索窗体要选的标签页
    /// </summary>
    public class SynchroInfo
    {
        public int actionType { get; set; }
        public int actionFormKey { get; set; }
        public int selectTabType { get; set; }
        public bool SynchroMarket { get; set; }
        public bool SynchroTrade { get; set; }
        public bool SynchroSearch { get; set; }
    }
}
