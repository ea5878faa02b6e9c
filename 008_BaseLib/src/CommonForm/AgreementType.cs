using System.ComponentModel;

namespace BaseLib.CommonForm
{
    /// <summary>
    /// 授权协议类型
    /// </summary>
    public enum AgreementType
    {
        /// <summary>
        /// 港股行情月租费授权书
        /// </summary>
        [Description("Msg_Content_100737")]
        MarketFeeStock,

        /// <summary>
        /// 期货行情月租费授权书
        /// </summary>
        [Description("Msg_Content_100738")]
        MarketFeeFutures,
        /// <summary>
        /// 美国CME/CBOT/NYMEX/COMEX行情之授权书
        /// </summary>
        [Description("Msg_Content_100739")]
        MarketSubscribe_CME,
        /// <summary>
        /// 美国CME分笔行情之附属授权书（非专业用户附属授权书）
        /// </summary>
        [Description("Msg_Content_100740")]
        Subsidiary_CME,
        /// <summary>
        /// 美国ICE NYB, ICE, IPE交易所行情之授权书
        /// </summary>
        [Description("Msg_Content_100741")]
        MarketSubscribe_ICE,
        /// <summary>
        /// 香港联交所/中华通证券交易所分笔行情费　获豁免网上行情终端权限之申请授权书
        /// </summary>
        [Description("Msg_Content_100742")]
        Exemption_HKEX,
    }
}
