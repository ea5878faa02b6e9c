/*
 * Adds market-data handling to CTPClient. Answer receives replies to calls and raises
 * UserLogoutResponse for a logout. OnReturn receives pushed records and raises each depth quote as
 * DepthMarketDataResponse.
 */
using System;

namespace ZalveVia.Trading.CTP
{
    /// <summary>行情: logs in to the broker's market-data front over the futures API, subscribes instruments and raises each quote.</summary>
    public class CTPMarketData : CTPClient
    {
        public event EventHandler<CTPEventArgs> UserLogoutResponse;
        public event EventHandler<CTPEventArgs<CThostFtdcDepthMarketDataField>> DepthMarketDataResponse;

        protected override bool Answer(CTPApiCall call, object field, CTPResponseInfo info, int requestID, bool isLast)
        {
            if (call == CTPApiCall.UserLogout && UserLogoutResponse != null) UserLogoutResponse(this, new CTPEventArgs(info, requestID));
            // Returns true for logout, subscribe and unsubscribe replies, though only a logout
            // raises an event here, and false for any other call.
            return call == CTPApiCall.UserLogout || call == CTPApiCall.SubscribeMarketData || call == CTPApiCall.UnSubscribeMarketData;
        }

        public override void OnReturn(object field)
        {
            // A pushed quote carries no response info of its own, so it is raised with RspInfo(0,
            // "") and request ID 0; any other field type is ignored.
            if (field is CThostFtdcDepthMarketDataField) Raise(DepthMarketDataResponse, (CThostFtdcDepthMarketDataField)field, new CTPResponseInfo(RspInfo(0, "")), 0);
        }
    }
}
