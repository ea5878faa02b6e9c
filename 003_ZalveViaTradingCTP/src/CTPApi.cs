namespace ZalveVia.Trading.CTP
{
    /// <summary>
    /// The futures API under CTPTrader and CTPMarketData (the broker's trader and market-data
    /// library). It is loaded by name when a connection starts, as a native library would be. A
    /// request returns 0 once sent and -1 when the front is not connected.
    /// </summary>
    public interface ICTPApi
    {
        void Init(string[] fronts, ICTPSpi spi);
        int Request(CTPApiCall call, object field, int requestID);
        void Release();
    }

    /// <summary>
    /// What the futures API calls back: the state of the front, the answers to a request (one call
    /// per record, isLast on the last; field null when there is no record), the records it pushes
    /// on its own (orders, trades, instrument status, quotes) and the pushed rejections.
    /// </summary>
    public interface ICTPSpi
    {
        void OnFrontConnected();
        void OnFrontDisconnected(int reason);
        void OnResponse(CTPApiCall call, object field, CThostFtdcRspInfoField rspInfo, int requestID, bool isLast);
        void OnReturn(object field);
        void OnErrorReturn(object field, CThostFtdcRspInfoField rspInfo);
    }

    /// <summary>The requests of the futures API that the client sends.</summary>
    public enum CTPApiCall
    {
        Authenticate, UserLogin, UserLogout, SettlementInfoConfirm, QrySettlementInfoConfirm, QrySettlementInfo,
        QryInstrument, QryTradingAccount, QryInvestorPosition, QryOrder, QryTrade, OrderInsert, OrderAction,
        UserPasswordUpdate, TradingAccountPasswordUpdate, QryContractBank, QryAccountregister, QryTransferSerial,
        QueryBankAccountMoneyByFuture, FromBankToFutureByFuture, FromFutureToBankByFuture,
        SubscribeMarketData, UnSubscribeMarketData
    }

    /// <summary>ErrorID of a reply: 0 success, -1 the request could not be sent.</summary>
    public enum ErrorID
    {
        SUCCESS = 0,
        NOTCONNECT = -1
    }
}
