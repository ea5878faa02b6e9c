using CommonClassLib;
using System;

using System.Windows.Forms;

namespace BaseLib.ZDTradeHandler
{
    /// <summary>
    /// Futures checks. The constructor registers CheckOrderType before CheckTriggerPrice, so an
    /// unsupported type is rejected before any trigger message appears.
    /// </summary>
    public partial class TradeHandlerFutures : TradeHandlerBase
    {



        #region 委托类型校验

        /// <summary>
        /// Refuses an order whose code has no stock info. It also refuses one whose exchange and
        /// commodity do not support the price type with that validity. Any exception, including a
        /// null info, also refuses.
        /// </summary>
        public bool CheckOrderType(OrderInfo info)
        {
            try
            {
                var stockInfo = GetStockInfo(info.code);
                if (stockInfo == null)
                {
                    return false;
                }
                if (!GlobalFunctions.checkIsSupportOrderType(stockInfo.jiaoyisuo, stockInfo.commodityNo, info.priceType, info.validDate))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100062", null));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }
        #endregion
    }
}
