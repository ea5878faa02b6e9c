namespace BaseLib
{
    /// <summary>
    /// 全局窗体编号（FormInterface.GetFromKey）
    /// </summary>
    public static class GlobalFormIDDefine
    {
        /// <summary>
        /// 系统异常信息窗体
        /// </summary>
        public const int SystemAbnormalMessageForm = 1099;

        /// <summary>
        /// Keys the program compares or closes windows by that no part holds and nothing opens
        /// (the inner-futures hold query, the GZ/GG market windows, the bond list, the follow-trade
        /// search, the HS index list, the news headlines, the HK futures chart and ticket, the YWTS market
        /// window): no window answers to them. The CF market is the domestic futures list: the full
        /// market window records its key, 2012, when it shows that market.
        /// </summary>
        public const int FormSearchHoldInner = 2041;
        public const int FormCFMarket = FormFuturesCNList;
        public const int FormGZMarket = 2043;
        public const int FormGGMarket = 2044;
        public const int FormStockZQ = 2045;
        public const int FormSearchFollowTrading = 2046;
        public const int FormMarketPubHSIndex = 2047;
        public const int FormNewsHeadlines = 2049;
        public const int FormPicNewHk = 2051;
        public const int FormHkFutures = 2052;
        public const int FormMarketYWTS = 2053;

        /// <summary>
        /// The windows' own keys (each form's GetFromKey), under the form's name; the program's
        /// several key classes are pointed here.
        /// </summary>
        public const int FormAddBankCard = 1062;
        public const int FormFuturesCNList = 2012;
        public const int FormFuturesList = 2000;
        public const int FormStockCNList = 2002;
        public const int FormStockAMList = 2011;
        public const int FormStrategyList = 2013;
        public const int FormSearchFill = 1006;
        public const int FormMarketSelfList = 2010;
        public const int FormMoneyApply = 1036;
        public const int FormPicKLine = 2004;
        public const int FormPicMinute = 2005;
        public const int FormRecommendedProductLst = 2027;
        public const int FormSearchAccount = 1008;
        public const int FormSearchGuaDan = 1005;
        public const int FormSearchHold = 1007;
        public const int FormSearchOrder = 1004;
        public const int FormSearchOrderAll = 1058;
        public const int FormSpotGoldList = 2026;
        public const int FormStockHAList = 2022;
        public const int FormStockHKList = 2001;
        public const int FormStrategy = 1049;
        public const int FormStrategyDisplay = 2014;
        public const int FormTradeClassic = 1060;
        public const int FormTradeFuturesCNNew = 1051;
        public const int FormTradeFuturesCNOld = 1021;
        public const int FormTradeFuturesNew = 1045;
        public const int FormTradeFuturesOld = 1020;
        public const int FormTradeModern = 1061;
        public const int FormTradeSpotGoldNew = 1055;
        public const int FormTradeSpotGoldOld = 1054;
        public const int FormTradeStockAM = 1016;
        public const int FormTradeStockCNNew = 1047;
        public const int FormTradeStockCNOld = 1023;
        public const int FormTradeStockNew = 1044;
        public const int FormTradeStockOld = 1046;
        public const int FormYingSunSimpleSet = 1043;
        public const int FormPosition = 5555;
        public const int FormSearchMoneyTrend = 1057;
        public const int FormTransactionHistory = 1048;
        public const int FormTradeFutures = 1003;
        public const int FormTradeFuturesCN = 1015;
        public const int FormTradeStockCN = 1010;
        public const int FormTradeStockHK = 1002;
        public const int FormTradeStockHKOld = 1022;
        public const int FormTradeStockAMOld = 1024;
        public const int FormTradeStrategy = 1031;
        public const int FormTradeStrategyOld = 1032;
        public const int FormAllMarket = 2028;
        public const int FormDragOrder = 1009;
        public const int Form_Tractor = 1056;
        public const int FormAccessMoney = 1037;
        public const int FormDepositGoods = 1038;
        public const int FormLightningHandOrder = 1039;
        public const int FormYingSunSet = 1018;
        public const int FormConditionSet = 1019;
        public const int FormChaoDan = 1030;
        public const int FormOnlineBusinessService = 1063;
        public const int FormMakerMain = 1064;
        public const int FormMoneyTransfer = 1067;
        public const int FormPicTicks = 2003;
        public const int FormSearchDaySettleRpt = 1059;
    }
}
