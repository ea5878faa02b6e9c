/*
 * Result types for the UFX gateway calls. Every one inherits the request id, success flag, error
 * code, error message and record count from UFXReturn. List queries add a typed DataList of raw
 * records, order insert and cancel add one raw record, and login adds the account string.
 */
using System.Collections.Generic;

namespace StockCNLib
{
    /// <summary>
    /// One answer of the UFX gateway as the handlers hand it on: the request it answers, its
    /// result, and its records.
    /// </summary>
    internal class UFXReturn
    {
        public int RequestID { get; set; }
        public bool IsSuccess { get; set; }
        public int ErrorCode { get; set; }
        public string ErrorMsg { get; set; }
        public int DataCount { get; set; }
    }

    internal class UFXListReturn<T> : UFXReturn
    {
        /// <summary>
        /// Starts as an empty list, so a caller can loop over DataList without a null check even
        /// when no record was added.
        /// </summary>
        public List<T> DataList { get; set; } = new List<T>();
    }

    internal class LoginReturn : UFXReturn
    {
        /// <summary>Server mode: "operator,accountCode,assetCode".</summary>
        public string AccountInfo { get; set; }
    }

    internal class LogoutReturn : UFXReturn { }
    internal class ChangePasswordReturn : UFXReturn { }
    internal class QueryAccountListReturn : UFXListReturn<AccountRaw> { }
    internal class QueryAssetListReturn : UFXListReturn<AssetRaw> { }
    internal class QueryHoldListReturn : UFXListReturn<HoldRaw> { }
    internal class QueryOrderListReturn : UFXListReturn<OrderRaw> { }
    internal class QueryDealListReturn : UFXListReturn<DealRaw> { }
    internal class QueryAccountAssetReturn : UFXListReturn<AccountAssetRaw> { }

    internal class OrderInsertReturn : UFXReturn
    {
        public OrderInsertReturnRaw Data { get; set; }
    }

    internal class OrderCancelReturn : UFXReturn
    {
        public OrderCancelReturnRaw Data { get; set; }
    }
}
