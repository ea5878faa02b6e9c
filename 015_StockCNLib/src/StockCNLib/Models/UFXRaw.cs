/*
 * Plain property holders for the UFX gateway's order, deal, hold, account asset, account, asset
 * unit, order insert reply and cancel reply records. They hold no logic beyond ToString, which
 * builds a short one-line summary of the key fields for logs. Dates and times are kept as int,
 * amounts and prices as double, and market, direction, price type and status as UFX enums.
 */
using System.Collections.Generic;

namespace StockCNLib
{
    /// <summary>
    /// Records of the UFX gateway as UFXTradeHandler and UFXNotifyHandler read them from its answers
    /// and pushes: one order, deal, hold, asset, account or asset unit each.
    /// </summary>
    internal class OrderRaw
    {
        /// <summary>
        /// OrderDate and OrderTime are plain integers; nothing in this type parses or checks them
        /// as a date or time.
        /// </summary>
        public int OrderDate { get; set; }
        public int OrderTime { get; set; }
        public string OperatorID { get; set; }
        public int BatchNo { get; set; }
        public int OrderNo { get; set; }
        public int CancelOrderNo { get; set; }
        public string ReportNo { get; set; }
        public int OrderSysID { get; set; }
        public string Remark { get; set; }
        public string AccountCode { get; set; }
        public string AssetCode { get; set; }
        public string StockHolderID { get; set; }
        public string ReportSeat { get; set; }
        public UFX_Market Market { get; set; }
        public string StockCode { get; set; }
        public UFX_Direction Direction { get; set; }
        public UFX_PriceType PriceType { get; set; }
        public double Price { get; set; }
        public int Vol { get; set; }
        public double BuyFrozen { get; set; }
        public double SellBalance { get; set; }
        public string ConfirmNo { get; set; }
        public UFX_OrderStatus Status { get; set; }
        public int FirstDealTime { get; set; }
        /// <summary>
        /// The deal totals are stored as received; nothing here checks that DealAvgPrice equals
        /// DealTotalBalance divided by DealTotalVol.
        /// </summary>
        public int DealTotalVol { get; set; }
        public double DealTotalBalance { get; set; }
        public double DealAvgPrice { get; set; }
        public int DealTimes { get; set; }
        public int CancelVol { get; set; }
        public string WithDrawCause { get; set; }
        public string Reason { get; set; }
        public string Description { get; set; }
        public string ExchangeReportNo { get; set; }

        public override string ToString()
        {
            // Only ids, code, side, price, volume, status and the dealt and cancelled volumes
            // appear in the summary; account, remark and cause fields are left out. The doubles
            // are formatted in the current culture.
            return string.Format("sysID:{0} orderNo:{1} stock:{2} direction:{3} price:{4} vol:{5} status:{6} deal:{7} cancel:{8}",
                OrderSysID, OrderNo, StockCode, Direction, Price, Vol, Status, DealTotalVol, CancelVol);
        }
    }

    /// <summary>
    /// Holds OrderNo and OrderSysID with the same int types as OrderRaw, so a deal can be set
    /// beside its order by either number.
    /// </summary>
    internal class DealRaw
    {
        public string OperatorID { get; set; }
        public int Date { get; set; }
        public int Time { get; set; }
        public string DealNo { get; set; }
        public int OrderNo { get; set; }
        public int OrderSysID { get; set; }
        public string OrderRemark { get; set; }
        public string AccountCode { get; set; }
        public string AssetCode { get; set; }
        public string InstanceNo { get; set; }
        public string StockHolderID { get; set; }
        public UFX_Market Market { get; set; }
        public string StockCode { get; set; }
        public UFX_Direction Direction { get; set; }
        public int DealAmt { get; set; }
        public double Price { get; set; }
        public double DealBalance { get; set; }
        public double Cost { get; set; }
        public string Descrption { get; set; }

        public override string ToString()
        {
            return string.Format("dealNo:{0} orderNo:{1} stock:{2} direction:{3} amt:{4} price:{5}", DealNo, OrderNo, StockCode, Direction, DealAmt, Price);
        }
    }

    /// <summary>
    /// Vol and Enable are stored separately; nothing here derives one from the other or from the
    /// queued and today's volumes.
    /// </summary>
    internal class HoldRaw
    {
        public string AccountCode { get; set; }
        public string AssetNo { get; set; }
        public string HoldSeat { get; set; }
        public string InverstType { get; set; }
        public int Vol { get; set; }
        public int Enable { get; set; }
        public string StockCode { get; set; }
        public UFX_Market Market { get; set; }
        public double QueuedBuyAmt { get; set; }
        public int QueuedBuyVol { get; set; }
        public double QueuedSellAmt { get; set; }
        public int QueuedSellVol { get; set; }
        public int TodayBuyVol { get; set; }
        public double TodayBuyAmt { get; set; }
        public int TodaySellVol { get; set; }
        public double TodaySellAmt { get; set; }
        public double TodayBuyFee { get; set; }
        public double TodaySellFee { get; set; }
        public double CurrentCost { get; set; }
        public double BeginCost { get; set; }

        public override string ToString()
        {
            // The summary shows only the code, the two volumes and CurrentCost, so a log line does
            // not show which account the hold belongs to.
            return string.Format("stock:{0} vol:{1} enable:{2} cost:{3}", StockCode, Vol, Enable, CurrentCost);
        }
    }

    /// <summary>
    /// The asset parts are stored as received; nothing here checks that they add up to TotalAsset.
    /// </summary>
    internal class AccountAssetRaw
    {
        public string AccountCode { get; set; }
        public string CurrencyCode { get; set; }
        public double TotalAsset { get; set; }
        public double Nav { get; set; }
        public double YesterdayNav { get; set; }
        public double CurrentBalance { get; set; }
        public double BeginBalance { get; set; }
        public double FutuDepositBalance { get; set; }
        public double OccupyDepositBalance { get; set; }
        public double FutuAsset { get; set; }
        public double StockAsset { get; set; }
        public double BondAsset { get; set; }
        public double FundAsset { get; set; }
        public double RepoAsset { get; set; }
        public double OtherAsset { get; set; }
        public double FundShare { get; set; }
        public double FundNetShare { get; set; }
        public double PayAbleBalance { get; set; }
        public double ReceivableBalance { get; set; }

        public override string ToString()
        {
            return string.Format("account:{0} total:{1} balance:{2}", AccountCode, TotalAsset, CurrentBalance);
        }
    }

    internal class AccountRaw
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }

        /// <summary>
        /// A null field joins as an empty string, so Code "A1", a null Name and Type "1" give "A1
        /// 1".
        /// </summary>
        public override string ToString() { return Code + " " + Name + " " + Type; }
    }

    internal class AssetRaw
    {
        public string CapitalAccount { get; set; }
        public string AccountCode { get; set; }
        public string AssetNo { get; set; }
        public string AssetName { get; set; }

        /// <summary>
        /// Joined the same way as AccountRaw, so null fields leave double spaces instead of
        /// throwing.
        /// </summary>
        public override string ToString() { return AccountCode + " " + AssetNo + " " + AssetName; }
    }

    internal class OrderInsertReturnRaw
    {
        public int BatchNo { get; set; }
        public int OrderNo { get; set; }
        public int OrderSysID { get; set; }
        /// <summary>
        /// FailCode and FailCause are stored side by side; this type does not decide from them
        /// whether the insert succeeded.
        /// </summary>
        public int FailCode { get; set; }
        public string FailCause { get; set; }
        public int RiskSerialNo { get; set; }
        public string Remark { get; set; }
        public UFX_Market Market { get; set; }
        public string StockCode { get; set; }

        public override string ToString()
        {
            return string.Format("sysID:{0} orderNo:{1} failCode:{2} cause:{3}", OrderSysID, OrderNo, FailCode, FailCause);
        }
    }

    internal class OrderCancelReturnRaw
    {
        public int OrderNo { get; set; }
        public string StockCode { get; set; }
        /// <summary>
        /// SuccessFlag is kept as a string and is not interpreted here; the summary prints it
        /// exactly as received.
        /// </summary>
        public string SuccessFlag { get; set; }
        public string FailCause { get; set; }

        public override string ToString()
        {
            return string.Format("orderNo:{0} stock:{1} flag:{2} cause:{3}", OrderNo, StockCode, SuccessFlag, FailCause);
        }
    }
}
