/*
 * Holds a login reply that NetParent reads from and writes to '@'-separated text in the order
 * given by MyPropToString, like the other response records. Most fields, including the per-market
 * rights, are plain strings. Only ratioINE and FHKEXMarketFee are decimals, so only they need
 * numeric text when read.
 */
using System;

namespace CommonClassLib
{
    /// <summary>
    /// 登录应答: the account of a login (LOGIN/LOGINHK reply), with its front address, its rights ("1" = may) on
    /// each market and the login state flags.
    /// </summary>
    [Serializable]
    public class LoginResponseInfo : NetParent
    {
        public string userId { get; set; }
        public string userName { get; set; }
        public string userType { get; set; }
        public string loginPwd { get; set; }
        public string accountNo { get; set; }
        public string tradePwd { get; set; }
        public string isSimulation { get; set; }
        /// <summary>
        /// The front address arrives as two strings, so a caller that connects to it must parse
        /// frontendPort itself.
        /// </summary>
        public string frontendIp { get; set; }
        public string frontendPort { get; set; }
        public string FCurrencyNo { get; set; }
        public string FState { get; set; }
        public string isFirstLogin { get; set; }
        public string isSubClient { get; set; }
        public string existMac { get; set; }
        public string hasSetQA { get; set; }
        public string promptBindFg { get; set; }
        public string userMobile { get; set; }
        public string FIDNumber { get; set; }
        public string FMultiLogin { get; set; }
        /// <summary>
        /// ratioINE sits among string flags, between FMultiLogin and FCMEMarket, but is a decimal,
        /// so its slot in the line must hold numeric text.
        /// </summary>
        public decimal ratioINE { get; set; }
        /// <summary>
        /// The rights per exchange group run from FCMEMarket to FHKEXMarket, each a separate entry
        /// in the name list, and FHKEXMarketFee, a decimal, follows them.
        /// </summary>
        public string FCMEMarket { get; set; }
        public string FCMECBTMarket { get; set; }
        public string FCMECOMEXMarket { get; set; }
        public string FCMENYMEXMarket { get; set; }
        public string EurexMarket { get; set; }
        public string ICEUSMarket { get; set; }
        public string ICEECMarket { get; set; }
        public string ICEEFMarket { get; set; }
        public string FHKEXMarket { get; set; }
        public decimal FHKEXMarketFee { get; set; }
        public string FInner { get; set; }
        public string FOption { get; set; }
        public string FStrategy { get; set; }
        public string FYingSun { get; set; }
        public string FChaoDan { get; set; }
        public string FSelAll { get; set; }
        public string FNYFlag { get; set; }
        public string FISOverSea { get; set; }
        public string FISProfessional { get; set; }
        public string FPreMarketRiskInfo { get; set; }
        /// <summary>
        /// The FCanTradeStock flags cover five stock markets, while the FSellStock flags cover only
        /// two of them, HK and AM.
        /// </summary>
        public string FCanTradeStockHK { get; set; }
        public string FCanTradeStockAM { get; set; }
        public string FCanTradeStockAU { get; set; }
        public string FCanTradeStockKRX { get; set; }
        public string FCanTradeStockSGXQ { get; set; }
        public string FSellStockHK { get; set; }
        public string FSellStockAM { get; set; }
        public string HKEXIsOverMaxTerminal { get; set; }
        public string HKEXOverMoney { get; set; }

        public override string MyToString()
        {
            return PropsToString(MyPropToString());
        }

        public override void MyReadString(string temp)
        {
            ReadProps(MyPropToString(), temp);
        }

        /// <summary>
        /// The list has 49 entries, one per property, the most of these records. A dropped '@'
        /// joins two names into one, and then the names no longer line up with the values, so check
        /// the count after any edit.
        /// </summary>
        public static new string MyPropToString()
        {
            return "userId@userName@userType@loginPwd@accountNo@tradePwd@isSimulation@frontendIp@frontendPort@FCurrencyNo@FState@isFirstLogin@isSubClient@existMac@hasSetQA@promptBindFg@userMobile@FIDNumber@FMultiLogin@ratioINE@FCMEMarket@FCMECBTMarket@FCMECOMEXMarket@FCMENYMEXMarket@EurexMarket@ICEUSMarket@ICEECMarket@ICEEFMarket@FHKEXMarket@FHKEXMarketFee@FInner@FOption@FStrategy@FYingSun@FChaoDan@FSelAll@FNYFlag@FISOverSea@FISProfessional@FPreMarketRiskInfo@FCanTradeStockHK@FCanTradeStockAM@FCanTradeStockAU@FCanTradeStockKRX@FCanTradeStockSGXQ@FSellStockHK@FSellStockAM@HKEXIsOverMaxTerminal@HKEXOverMoney";
        }
    }
}
