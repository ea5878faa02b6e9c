/*
 * Names the integer actionType codes 1 to 26, which logOrder maps to localized headers and suffix
 * flags. The trigger overload of logOrder reads the same codes from TriggerCode but gives headers
 * only to the modify codes.
 */
namespace IxviVel
{
    /// <summary>
    /// 策略委托日志的动作类别（logOrder 的 actionType）：按它选日志标题和附加内容
    /// </summary>
    public static class StrategyActionType
    {
        /// <summary>
        /// Codes 1 to 5 are strategy-level: logOrder marks them complete and leaves the contract
        /// code out of the line.
        /// </summary>
        public const int StrategyOrder = 1;
        public const int StrategyOrderModify = 2;
        public const int ManualCancelStrategyOrder = 3;
        public const int StrategyManualCompleteDuiJia = 4;
        public const int StrategyManualCompleteShiJia = 5;
        public const int ZhuDongManualComplete = 6;
        public const int BeiDongManualComplete = 7;
        /// <summary>
        /// Codes 6 to 9 append price and volume, 10 to 12 append the cancelled order, and 13 to 15
        /// append old and new prices.
        /// </summary>
        public const int ZhuDongOrder = 8;
        public const int BeiDongOrder = 9;
        public const int ZhuDongCancel = 10;
        public const int BeiDongCancel = 11;
        public const int BeiDongManualCancel = 12;
        public const int ZhuDongModify = 13;
        public const int BeiDongModify = 14;
        public const int BeiDongManualModify = 15;
        /// <summary>
        /// From 16 on, the codes set no flag, so their lines end with the contract code and the
        /// order number.
        /// </summary>
        public const int BeiDongAutoTimerZhuiDan = 16;
        public const int BeiDongAutoTimerPingZhuDong = 17;
        public const int BeiDongAutoZhiSunZhuiDan = 18;
        public const int BeiDongAutoZhiSunPingZhuDong = 19;
        public const int BeiDongManualTimerZhuiDan = 20;
        public const int BeiDongManualTimerPingZhuDong = 21;
        public const int BeiDongFailPingZhuDong = 22;
        public const int ZhuDongCancelAndOrder = 23;
        public const int BeiDongAutoTimerZhuiJia = 24;
        public const int ZhuDongCancelOutMainRange = 25;
        public const int ZhuDongModifyInMainRange = 26;
    }
}
